using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalrotro.Sync;
using Microsoft.AspNet.SignalR.Client;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// Signs in through LogOn as the program does, and signs out again.
    /// </summary>
    public static class SignedIn
    {
        public const string AnnasDrive = "/tmp/lxsync/anna";

        /// <summary>
        /// Fills LogOn's fields, presses Log On and gives the main window it opens. When none
        /// opens, LogOn is closed and the failure gives LogOn's message.
        /// </summary>
        public static LxSync As(string username, string password)
        {
            var logOn = new LogOn();
            logOn.Show();
            Ui.Field<TextBox>(logOn, "txtUsername").Text = username;
            Ui.Field<TextBox>(logOn, "txtPassword").Text = password;
            Ui.Field<Button>(logOn, "btnLogOn").PerformClick();
            LxSync lxSync = null;
            if (!Ui.PumpUntil(() => (lxSync = Application.OpenForms.OfType<LxSync>().FirstOrDefault(f => f.Visible)) != null))
            {
                string message = Ui.Field<Label>(logOn, "lblMessage").Text;
                logOn.Close();
                Assert.Fail("Signing in as " + username + ", the main window did not open" + (message.Length > 0 ? "; LogOn says: " + message : ""));
            }
            return lxSync;
        }

        /// <summary>
        /// Anna with an empty sync folder.
        /// </summary>
        public static LxSync AsAnnaWithEmptyDrive()
        {
            if (Directory.Exists(AnnasDrive))
            {
                Directory.Delete(AnnasDrive, true);
            }
            return As("anna", "anna-pass");
        }

        /// <summary>
        /// Stops the watcher first, so that no event reaches a closed window, then closes it. The
        /// hub connection would outlive the window: it is stopped, so that no hub message starts
        /// a closed window's watcher again and its long poll holds no connection to the service.
        /// </summary>
        public static void Close(LxSync lxSync)
        {
            var hub = Ui.Field<HubConnectionHelper>(lxSync, "_hubConnection");
            hub.ManageSyncWatcherStatusDelegate = null;
            Ui.Field<HubConnection>(hub, "_hubConnection")?.Stop();
            lxSync.StopWatcher();
            lxSync.Close();
            Ui.PumpUntil(() => lxSync.IsDisposed, 2000);
        }
    }
}
