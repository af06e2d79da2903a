/*
 * Runs the main form, then attempts cleanup through FrmMain's static members even if the form
 * throws.
 */
using System;
using System.Windows.Forms;

namespace TalreBex
{
    internal static class Program
    {
        // Program start
        [MTAThread]
        static void Main()
        {
            try {
                Application.Run(new FrmMain());
            } finally {
                // Cleanup errors are swallowed so they cannot replace an exception already leaving
                // Application.Run.
                try {
                    FrmMain.TrayIcon.Remove();
                    FrmMain.Wake.WakeDown();
                } catch {}
            }
        }
    }
}
