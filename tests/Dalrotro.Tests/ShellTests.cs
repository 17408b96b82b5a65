/*
 * Tests for the signed-in main window's menus and buttons, the watcher state set remotely through
 * the hub, and the separate LyncTester diagnostic window. Dialog handlers are registered with
 * Ui.WhenShown before the click that opens the dialog, and the assertions run right after that
 * click. So each click returns only once its dialog has been handled and closed. Hub commands are
 * plain HTTP GETs to AppConfig.HubProxy. Every signed-in test ends with SignedIn.Close, and
 * service data and preferences changed by a test are put back in its finally block.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Dalrotro.Plugins.WebService;
using Dalrotro.Sync;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The main window's hub, log, un-mount, preferences, shortcuts, About and Exit, and the
    /// diagnostic window.
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void HubStopsAndStartsTheWatcher()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("anna", "anna-pass");
                try
                {
                    var status = Ui.Field<ToolStripItem>(lxSync, "lblSyncStatus");
                    // The response body is ignored. Only the status label's change, which comes
                    // later through the hub, is checked.
                    new WebClient().DownloadString(AppConfig.HubProxy + "hub/watcher/stop");
                    Assert.True(Ui.PumpUntil(() => status.Text == "Sync: Off"), status.Text);
                    // A download meanwhile leaves the watcher as the hub set it.
                    Ui.WhenShown("DownloadDocs", form => form.Close());
                    // The click returns only after the DownloadDocs form has been closed, so the
                    // label can be checked at once with no waiting.
                    Ui.Field<Button>(lxSync, "btnDownload").PerformClick();
                    Assert.Equal("Sync: Off", status.Text);
                    // The watcher is switched back on, so the following tests begin with sync on.
                    new WebClient().DownloadString(AppConfig.HubProxy + "hub/watcher/start");
                    Assert.True(Ui.PumpUntil(() => status.Text == "Sync: On"), status.Text);
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void LogListsWhatTheWatcherSent()
        {
            Ui.Run(() =>
            {
                // A unique final folder name keeps older log rows from matching. Its parent is
                // created before sign-in, so the only new event is this folder's creation.
                string folder = Path.Combine(SignedIn.AnnasDrive, "[HM-001]-Harbour...-Quayside...", "Log " + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.GetDirectoryName(folder));
                var lxSync = SignedIn.As("anna", "anna-pass");
                bool listed = false;
                try
                {
                    Ui.WhenShown("TransactionLog", log =>
                    {
                        try
                        {
                            var rows = Ui.Field<DataGridView>(log, "dgLog").Rows.Cast<DataGridViewRow>();
                            // The folder is created only once the log window is open, so the row
                            // must appear in the live log, not in one that was read earlier.
                            Directory.CreateDirectory(folder);
                            // Cell 1 holds the full path and cell 2 holds the event name.
                            listed = Ui.PumpUntil(() => rows.Any(r => (string)r.Cells[1].Value == folder && (string)r.Cells[2].Value == "DirectoryCreated"));
                        }
                        finally
                        {
                            // The log is closed even if polling fails, so the menu click returns
                            // and the assertion after it runs.
                            log.Close();
                        }
                    });
                    // The handler registered above runs while this click is in progress, and it
                    // sets listed before the click returns.
                    Ui.Field<ToolStripMenuItem>(lxSync, "lxSyncMenuStripLog").PerformClick();
                    Assert.True(listed);
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void UnMountRemovesTheChosenMatterFolderWithTheWatcherOff()
        {
            Ui.Run(() =>
            {
                var lxSync = ProgramTests.AnnaWithMatters("[HM-001]-Harbour...-Quayside...", "[HM-003]-Estate...-Clara...");
                // The service is given the matter's note: a watcher left on would delete it there.
                var note = SyncUtils.GetDocumentModel(Path.Combine(SyncUtils.GetMatterDirectoryPath("HM-003"), "notes.txt"));
                var service = new WebRequestHelper();
                try
                {
                    // Uploading the note puts a document on the service. The check at the end
                    // shows it survives the folder's local deletion.
                    Assert.True(service.UploadDocumentForFileSync(note));
                    var grid = Ui.Field<DataGridView>(lxSync, "dgMatters");
                    Action unMount = () =>
                    {
                        // The confirmation dialog is answered Yes. Closing it afterwards makes
                        // sure the un-mount click returns whichever way the button ends the
                        // dialog.
                        Ui.WhenShown("MessageBoxForm", box =>
                        {
                            box.Controls.OfType<Button>().Where(b => b.Text == "Yes").ToList().ForEach(b => b.PerformClick());
                            box.Close();
                        });
                        Ui.Field<Button>(lxSync, "btnUnMountMatters").PerformClick();
                    };
                    // Cell 0 is the row's selection checkbox. Only HM-003 is ticked, so HM-001
                    // must survive.
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "HM-003").Cells[0].Value = true;
                    unMount();

                    Assert.Equal(new[] { "[HM-001]-Harbour...-Quayside..." }, Directory.GetDirectories(SignedIn.AnnasDrive).Select(Path.GetFileName));
                    Assert.Equal("HM-001", grid.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                    // The message counts one matter, and the label shows the watcher is back on
                    // after the un-mount.
                    Assert.Equal(new[] { "1 matter(s) un-mounted successfully.", "Sync: On" }, new[] { "lblStatusMessage", "lblSyncStatus" }.Select(label => Ui.Field<ToolStripItem>(lxSync, label).Text));
                    Ui.PumpUntil(() => false, 1000);
                    // The note is still listed on the service although its folder is gone from the
                    // disk, so the deletion was not passed on.
                    Assert.Contains("notes.txt", service.GetDocuments(1, "HM-003").Select(d => d.DocumentName));

                    // A matter folder gone from the disk since the list was read: the failure is
                    // shown and the watcher is on again.
                    lxSync.StopWatcher();
                    Directory.Delete(Path.Combine(SignedIn.AnnasDrive, "[HM-001]-Harbour...-Quayside..."), true);
                    lxSync.StartWatcher();
                    // The grid still lists HM-001 because nothing refreshed it after its folder
                    // was deleted.
                    grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value = true;
                    unMount();
                    // Red text is the only sign checked that the un-mount failed.
                    Assert.Equal(Color.Red, Ui.Field<ToolStripItem>(lxSync, "lblStatusMessage").ForeColor);
                    Assert.Equal("Sync: On", Ui.Field<ToolStripItem>(lxSync, "lblSyncStatus").Text);
                }
                finally
                {
                    // The uploaded note is removed from the service whether or not the test
                    // passed.
                    service.DeleteDocument(note);
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void PreferencesShowsAndSavesTheRememberedSignIn()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("anna", "anna-pass");
                string shown = null;
                try
                {
                    Ui.WhenShown("LxPreferences", preferences =>
                    {
                        try
                        {
                            // The field's initial text shows the remembered username from the
                            // sign-in.
                            shown = Ui.Field<TextBox>(preferences, "txtUsername").Text;
                            Ui.Field<TextBox>(preferences, "txtUsername").Text = "anna.hale";
                            Ui.Field<Button>(preferences, "btnSave").PerformClick();
                        }
                        finally
                        {
                            preferences.Close();
                        }
                    });
                    Ui.Field<ToolStripMenuItem>(lxSync, "preferencesToolStripMenuItem").PerformClick();
                    var saved = SyncUtils.GetPreferences();
                    // The password is compared as it was signed in with, which shows that saving a
                    // new username keeps the stored password.
                    Assert.Equal(new[] { "anna", "anna.hale", "anna-pass" }, new[] { shown, saved.Username, saved.Password });
                }
                finally
                {
                    // The preferences are restored so that later tests find the original username
                    // saved again.
                    SyncUtils.SetPreferences("anna", "anna-pass");
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void FileMenuMakesDesktopShortcutsToTheSyncFolderAndTheProgram()
        {
            Ui.Run(() =>
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string[] shortcuts = { Path.Combine(desktop, "Hale Docs.lnk"), Path.Combine(desktop, "LxSync.lnk") };
                var lxSync = SignedIn.As("anna", "anna-pass");
                try
                {
                    // Any existing shortcuts are deleted first, so the assertions below prove that
                    // the menu items wrote new ones.
                    Array.ForEach(shortcuts, File.Delete);
                    Ui.Field<ToolStripMenuItem>(lxSync, "createDesktopShortcutDriveToolStripMenuItem").PerformClick();
                    Ui.Field<ToolStripMenuItem>(lxSync, "createDesktopShortcutToolStripMenuItem").PerformClick();
                    // The shortcut files are read as lines of text holding a TargetPath entry. The
                    // first one points at the sync folder.
                    Assert.Contains("TargetPath=" + SignedIn.AnnasDrive, File.ReadAllLines(shortcuts[0]));
                    // CodeBase is a file URI, so it is turned into a local path before comparing
                    // it with the target.
                    Assert.Contains("TargetPath=" + new Uri(typeof(LxSync).Assembly.CodeBase).LocalPath, File.ReadAllLines(shortcuts[1]));
                }
                finally
                {
                    Array.ForEach(shortcuts, File.Delete);
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void AboutShowsTheProgramsVersion()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("anna", "anna-pass");
                string text = null;
                try
                {
                    Ui.WhenShown("MessageBoxForm", box =>
                    {
                        text = Ui.Field<string>(box, "msgbox_text");
                        box.Close();
                    });
                    Ui.Field<ToolStripMenuItem>(lxSync, "aboutToolStripMenuItem").PerformClick();
                    Assert.Equal("Version: " + FileVersionInfo.GetVersionInfo(typeof(LxSync).Assembly.Location).FileVersion, text);
                    // Besides matching the assembly's file version, the text must hold exactly
                    // four numeric parts.
                    Assert.Matches(@"^Version: \d+\.\d+\.\d+\.\d+$", text);
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void ExitClosesTheProgramsWindows()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("anna", "anna-pass");
                try
                {
                    Ui.Field<ToolStripMenuItem>(lxSync, "lxSyncMenuStripExit").PerformClick();
                    // Application.Exit also posts a quit message; under Mono it would end the next
                    // modal loop (a later test's dialog) at once, so it is taken off the queue here.
                    Application.DoEvents();
                    // Both program windows must be gone from OpenForms, and the main window itself
                    // must be disposed.
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LxSync || f is LogOn);
                    Assert.True(lxSync.IsDisposed);
                }
                finally
                {
                    // SignedIn.Close runs here even though Exit has already disposed the window,
                    // so a failed Exit still cleans up.
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void DiagnosticWindowQueuesTheWatchedFolderListsAndClearsTheQueue()
        {
            Ui.Run(() =>
            {
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "queue" + Guid.NewGuid().ToString("N"))).FullName;
                var tester = new LyncTester();
                try
                {
                    tester.Show();
                    var grid = Ui.Field<DataGridView>(tester, "dgQueue");
                    var message = Ui.Field<Label>(tester, "lblMessage");
                    Ui.Field<TextBox>(tester, "txtFolder").Text = folder;
                    Ui.Field<Button>(tester, "btnWatch").PerformClick();
                    File.WriteAllText(Path.Combine(folder, "queued.txt"), "queued");
                    // List is pressed again on every try, because the grid only shows the queue as
                    // it was when last listed. Writing one file is expected to queue both a Create
                    // and an Update entry.
                    Assert.True(Ui.PumpUntil(() =>
                    {
                        Ui.Field<Button>(tester, "btnList").PerformClick();
                        var queued = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colName"].Value + " " + r.Cells["colActionType"].Value).ToList();
                        return queued.Contains("queued.txt Create") && queued.Contains("queued.txt Update");
                    }), message.Text);
                    // The label counts every listed row, not just the two entries for the test
                    // file.
                    Assert.Equal(grid.Rows.Count + " item(s)", message.Text);
                    Ui.Field<Button>(tester, "btnClear").PerformClick();
                    Assert.Equal(new object[] { 0, "0 item(s)" }, new object[] { grid.Rows.Count, message.Text });
                }
                finally
                {
                    // The watcher is disposed before its folder is deleted. The null check covers
                    // a watcher that was never created.
                    Ui.Field<FileSystemWatcher>(tester, "_watcher")?.Dispose();
                    tester.Close();
                    Directory.Delete(folder, true);
                }
            });
        }
    }
}
