using System;
using System.Windows.Forms;

namespace TalreBex
{
    internal static class Program
    {
        // 프로그램 시작
        [MTAThread]
        static void Main()
        {
            try {
                Application.Run(new FrmMain());
            } finally {
                try {
                    FrmMain.TrayIcon.Remove();
                    FrmMain.Wake.WakeDown();
                } catch {}
            }
        }
    }
}
