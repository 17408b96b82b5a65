/*
 * Xunit tests that drive the WinForms program the way a user would, by setting text and pressing
 * buttons on its own controls, which are named by their private field names. Most tests sign in
 * through SignedIn, which opens the main window LxSync, and close it again with SignedIn.Close in
 * a finally block so that no watcher or hub connection carries over into the next test.
 * AnnaWithMatters first rebuilds the sync folder, so each grid assertion sees only the folders its
 * test wrote. Results that depend on background work are checked through Ui.PumpUntil, whose
 * result becomes the assertion.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalrotro.Plugins.WebService;
using Dalrotro.Sync;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The program's start, sign-in and main window.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Checks a successful sign-in from end to end: the SessionManager statics, the created
        /// sync folder, the saved preferences and the name in the status bar.
        /// </summary>
        [Fact]
        public void SignInFillsTheSessionMakesTheFolderAndOpensTheMainWindow()
        {
            Ui.Run(() =>
            {
                // The sync folder is deleted before signing in, so the Directory.Exists check
                // below shows that the sign-in itself created it.
                var lxSync = SignedIn.AsAnnaWithEmptyDrive();
                try
                {
                    // All four session values go into one array, so a single failure reports all
                    // of them together.
                    Assert.Equal(new object[] { 1, 1, SignedIn.AnnasDrive, true }, new object[] { SessionManager.UserId, SessionManager.CustomerId, SessionManager.DrivePath, SessionManager.DeleteAccess });
                    Assert.True(Directory.Exists(SignedIn.AnnasDrive));
                    Assert.Equal("anna", SyncUtils.GetPreferences().Username);
                    // The username is saved and read back, but the password's plain text must not
                    // appear in the file. ShellTests still reads the password back through
                    // GetPreferences, so it is stored in some other form.
                    Assert.DoesNotContain("anna-pass", File.ReadAllText(SyncUtils.PreferenceFilePath));
                    Assert.Equal("Anna Hale", Ui.Field<ToolStripStatusLabel>(lxSync, "lblUsername").Text);
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
                // This is checked after the main window has closed, so it proves that the
                // successful sign-in left no LogOn form open.
                Assert.Empty(Application.OpenForms.OfType<LogOn>());
            });
        }

        /// <summary>
        /// Main is run once for each value of the diagnosticMode setting, with FirstFormOfMain
        /// passed to TestSettings.Run. The first visible form tells which start-up path was taken.
        /// </summary>
        [Fact]
        public void StartOpensLogOnOrInDiagnosticModeLyncTester()
        {
            Ui.Run(() =>
            {
                Assert.Equal("LogOn", TestSettings.Run(FirstFormOfMain, "diagnosticMode", "false"));
                Assert.Equal("LyncTester", TestSettings.Run(FirstFormOfMain, "diagnosticMode", "true"));
            });
        }

        /// <summary>
        /// Runs Program.Main and gives the type of the first form it shows, closing it so that
        /// Application.Run returns.
        /// </summary>
        private static string FirstFormOfMain()
        {
            // The name stays null until a visible form appears. If Main shows nothing, the method
            // returns null and the assertion fails.
            string shown = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Only visible forms count, so a form that has been created but is still hidden is
                // not mistaken for the first form shown.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                // The shown == null check makes the handler act only once, even though Idle keeps
                // firing while the closed form is torn down.
                if (form != null && shown == null)
                {
                    shown = form.GetType().Name;
                    // Closing the first form lets Application.Run inside Main return. Without
                    // this, the Invoke call below would never come back.
                    form.Close();
                }
            };
            Application.Idle += idle;
            // Null arguments match an entry point that takes no parameters. The call blocks until
            // Main's message loop ends.
            typeof(LxSync).Assembly.EntryPoint.Invoke(null, null);
            // The handler is removed so that it cannot close forms opened by later tests.
            Application.Idle -= idle;
            return shown;
        }

        /// <summary>
        /// Two refusals are checked. Empty fields are rejected before PerformClick returns, while
        /// the wrong-password message only arrives after a delay, so that one is awaited.
        /// </summary>
        [Fact]
        public void SignInRefusesEmptyFieldsAndAWrongPassword()
        {
            Ui.Run(() =>
            {
                var logOn = new LogOn();
                try
                {
                    logOn.Show();
                    var message = Ui.Field<Label>(logOn, "lblMessage");
                    Ui.Field<TextBox>(logOn, "txtUsername").Text = "";
                    Ui.Field<TextBox>(logOn, "txtPassword").Text = "";
                    Ui.Field<Button>(logOn, "btnLogOn").PerformClick();
                    // This is asserted straight after the click with no waiting, so the
                    // empty-field message must be set by the time the click returns.
                    Assert.Equal(MessageManager._ENTER_USER_CREDENTIALS, message.Text);

                    Ui.Field<TextBox>(logOn, "txtUsername").Text = "anna";
                    Ui.Field<TextBox>(logOn, "txtPassword").Text = "not-her-password";
                    Ui.Field<Button>(logOn, "btnLogOn").PerformClick();
                    // The label's current text is the failure message, so a timeout shows what
                    // LogOn said instead.
                    Assert.True(Ui.PumpUntil(() => message.Text == MessageManager._INVALID_USER_CREDENTIALS), message.Text);
                    Assert.Empty(Application.OpenForms.OfType<LxSync>());
                }
                finally
                {
                    // No main window took over from LogOn here, so the test must close it itself.
                    logOn.Close();
                }
            });
        }

        [Fact]
        public void MainWindowShowsTheMattersOfTheSyncFolderAndTheSession()
        {
            Ui.Run(() =>
            {
                var lxSync = AnnaWithMatters("[HM-002]-Planning...-Northfield...");
                try
                {
                    var row = Ui.Field<DataGridView>(lxSync, "dgMatters").Rows.Cast<DataGridViewRow>().Single();
                    // Cell 0 is skipped because ShellTests uses it as the un-mount checkbox. The
                    // folder name gives the code, title and client, and the count 2 comes from the
                    // two files AnnaWithMatters writes.
                    Assert.Equal(new object[] { "HM-002", "Planning...", "Northfield...", 2 }, Enumerable.Range(1, 4).Select(i => row.Cells[i].Value));
                    // The expected item count is asked of the service with user id 1, the same id
                    // the sign-in test finds in SessionManager.UserId.
                    Assert.Equal(
                        new[] { SignedIn.AnnasDrive, "Anna Hale", new WebRequestHelper().GetUnSyncedDocuments(1).Count + " item(s) to sync", "Sync: On" },
                        new[] { "lblDrivePath", "lblUsername", "lblItemsToBeSynced", "lblSyncStatus" }.Select(label => Ui.Field<ToolStripItem>(lxSync, label).Text));
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void SearchFiltersTheMattersAndRefreshReadsTheFolderAgain()
        {
            Ui.Run(() =>
            {
                var lxSync = AnnaWithMatters("[HM-002]-Planning...-Northfield...");
                try
                {
                    var grid = Ui.Field<DataGridView>(lxSync, "dgMatters");
                    // The codes are sorted before joining, so the grid's row order does not
                    // matter. For example, the two rows give "HM-002,HM-003".
                    Func<string> codes = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).OrderBy(code => code));
                    // The folder is created after the grid was filled. The next assertion shows it
                    // stays hidden until Refresh reads the folder again.
                    Directory.CreateDirectory(Path.Combine(SignedIn.AnnasDrive, "[HM-003]-Estate...-Clara..."));
                    Assert.Equal("HM-002", codes());
                    Ui.Field<Button>(lxSync, "btnRefresh").PerformClick();
                    Assert.Equal("HM-002,HM-003", codes());
                    // Setting Text is enough to filter, with no button pressed. The lowercase
                    // "clara" still matches the client part of the folder name.
                    Ui.Field<TextBox>(lxSync, "txtSearchValue").Text = "clara";
                    Assert.Equal("HM-003", codes());
                    Ui.Field<TextBox>(lxSync, "txtSearchValue").Text = "";
                    Assert.Equal("HM-002,HM-003", codes());
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void BrowseOpensTheSyncFolderAndTheMattersFolder()
        {
            Ui.Run(() =>
            {
                // A private folder is put in front of PATH, so the xdg-open script written there
                // is the one the program starts. Each call appends its argument to the file named
                // by opened.
                string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "opener" + Guid.NewGuid().ToString("N"))).FullName;
                string opened = Path.Combine(bin, "opened");
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
                // The script has to be executable before it can be started, so the test waits for
                // chmod to finish.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                var lxSync = AnnaWithMatters("[HM-002]-Planning...-Northfield...");
                try
                {
                    Ui.Field<Button>(lxSync, "btnBrowse").PerformClick();
                    // The handler is called directly for column 5 of row 0, the only matter row,
                    // with no real mouse click.
                    Ui.Call(lxSync, "dgMatters_CellClick", null, new DataGridViewCellEventArgs(5, 0));

                    // The opener runs as separate processes, so the file is polled until both
                    // lines have arrived.
                    Assert.True(Ui.PumpUntil(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2));
                    // The lines are sorted by length because their arrival order is not fixed. The
                    // sync folder path is a prefix of the matter path, so it always sorts first.
                    Assert.Equal(new[] { SignedIn.AnnasDrive, Path.Combine(SignedIn.AnnasDrive, "[HM-002]-Planning...-Northfield...") }, File.ReadAllLines(opened).OrderBy(line => line.Length));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    SignedIn.Close(lxSync);
                    Directory.Delete(bin, true);
                }
            });
        }

        /// <summary>
        /// Signs Anna in with a sync folder holding only these matter folders, two documents in each.
        /// </summary>
        internal static LxSync AnnaWithMatters(params string[] folders)
        {
            // Whatever an earlier test left is removed, so the grid lists exactly the folders
            // passed in.
            if (Directory.Exists(SignedIn.AnnasDrive))
            {
                Directory.Delete(SignedIn.AnnasDrive, true);
            }
            foreach (string folder in folders)
            {
                // Two files are written in each folder, which is why the grid shows a document
                // count of 2.
                string path = Directory.CreateDirectory(Path.Combine(SignedIn.AnnasDrive, folder)).FullName;
                File.WriteAllText(Path.Combine(path, "appeal.pdf"), "appeal");
                File.WriteAllText(Path.Combine(path, "notes.txt"), "notes");
            }
            // The sign-in happens last, so the main window reads the folders as they now stand
            // when it loads.
            return SignedIn.As("anna", "anna-pass");
        }
    }
}
