// Stand-in for Microsoft.WindowsCE.Forms (.NET Compact Framework): a hidden window that receives messages.
// Only what TalreBex calls: a hidden native window whose every message goes to WndProc.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
    }

    public class MessageWindow
    {
        private readonly Sink sink;

        public MessageWindow()
        {
            CreateParams cp = new CreateParams();
            cp.Caption = string.Empty;
            sink = new Sink(this);
            sink.CreateHandle(cp);
        }

        public IntPtr Hwnd
        {
            get { return sink.Handle; }
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        private class Sink : NativeWindow
        {
            private readonly MessageWindow owner;

            public Sink(MessageWindow owner)
            {
                this.owner = owner;
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                Message msg = new Message();
                msg.Msg = m.Msg;
                msg.WParam = m.WParam;
                msg.LParam = m.LParam;
                owner.WndProc(ref msg);
                base.WndProc(ref m);
            }
        }
    }
}
