using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalrotro.Sync;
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
        /// Fills LogOn's fields, presses Log On and gives the main window it opens.
        /// </summary>
        public static LxSync As(string username, string password)
        {
            var logOn = new LogOn();
            logOn.Show();
            Ui.Field<TextBox>(logOn, "txtUsername").Text = username;
            Ui.Field<TextBox>(logOn, "txtPassword").Text = password;
            Ui.Field<Button>(logOn, "btnLogOn").PerformClick();
            LxSync lxSync = null;
            Assert.True(Ui.PumpUntil(() => (lxSync = Application.OpenForms.OfType<LxSync>().FirstOrDefault(f => f.Visible)) != null), Ui.Field<Label>(logOn, "lblMessage").Text);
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
        /// hub connection outlives the window, so its delegate is cleared first: a later hub
        /// message must not start the watcher of a closed window again.
        /// </summary>
        public static void Close(LxSync lxSync)
        {
            Ui.Field<HubConnectionHelper>(lxSync, "_hubConnection").ManageSyncWatcherStatusDelegate = null;
            lxSync.StopWatcher();
            lxSync.Close();
            Ui.PumpUntil(() => lxSync.IsDisposed, 2000);
        }
    }
}
