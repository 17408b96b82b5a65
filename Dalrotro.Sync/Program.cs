/*
 * Starts the Windows Forms app and opens the logon form, or the tester form instead when the sync
 * configuration reports diagnostic mode.
 */
using System;
using System.Windows.Forms;

namespace Dalrotro.Sync
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it stays ahead of both Application.Run
            // calls.
            Application.SetCompatibleTextRenderingDefault(false);
            if (!LxSyncConfiguration.DiagnosticMode)
            {
                Application.Run(new LogOn());
            }
            else
            {
                Application.Run(new LyncTester());
            }
        }
    }
}
