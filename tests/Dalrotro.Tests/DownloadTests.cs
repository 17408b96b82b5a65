/*
 * Drives the signed-in main form and its download, up-sync and unsynced-documents dialogs end to
 * end against the document service and blob storage. Most tests sign in inside Ui.Run, create a
 * document as user 2 through UploadedByBen, and arm OnDialog before clicking the control that
 * opens a dialog. They then call the returned check and compare labels and files on disk, closing
 * the session in finally. One test calls DocumentDownloadManager directly under a temporary drive
 * path, to show that a file blocking a document's folder makes both download methods throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dalrotro.CloudServices;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;
using Dalrotro.Sync;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// Bringing documents down and sending missed ones up through the program's dialogs.
    /// </summary>
    public class DownloadTests
    {
        /// <summary>
        /// A new document of the matter uploaded as ben's program uploads one: its entry, then its
        /// content in sync. Gives its name.
        /// </summary>
        private static string UploadedByBen(string matterCode, string folder)
        {
            // Both the display name and the blob name are fresh Guids, so each run adds a new
            // document; DocumentGuid ties the entry to the blob uploaded below.
            string name = "Minutes " + Guid.NewGuid().ToString("N") + ".txt", blobName = Guid.NewGuid() + ".txt";
            var document = new RemoteDocumentModel { UserId = 2, CustomerId = 1, MatterCode = matterCode, FolderName = folder, DocumentName = name, FileName = name, DocumentGuid = blobName };
            // Task.Run moves the async call off the calling thread, so blocking on Result cannot
            // deadlock on a UI synchronization context when the caller runs inside Ui.Run.
            Assert.True(Task.Run(() => new WebRequestHelper().UploadDocumentForFileSyncFinalAsync(document)).Result);
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes("minutes of " + name)))
            {
                new CloudHelper().UploadBlob(CloudHelper.AzureContainer.Sync, stream, blobName);
            }
            return name;
        }

        /// <summary>
        /// Acts on the dialog once shown, then closes it; the returned check fails when it was not
        /// shown and throws again what act threw.
        /// </summary>
        private static Action OnDialog(string formTypeName, Action<Form> act)
        {
            bool shown = false;
            Exception error = null;
            // The handler is registered before the dialog exists, so a caller must call OnDialog
            // before the click that shows the form.
            Ui.WhenShown(formTypeName, form =>
            {
                shown = true;
                // Closing the form in finally lets the dialog end even when act fails; the failure
                // is kept and rethrown later by the check, on the test's own flow.
                try { act(form); }
                catch (Exception e) { error = e; }
                finally { form.Close(); }
            });
            // Call the check only after the action that should have shown the dialog has returned.
            return () =>
            {
                Assert.True(shown, formTypeName + " was not shown");
                if (error != null) throw new Exception(formTypeName, error);
            };
        }

        /// <summary>
        /// The main grid's row of the matter, after Refresh.
        /// </summary>
        private static DataGridViewRow MatterRow(LxSync lxSync, string code)
        {
            // Refresh reloads the grid so that matters made just before appear; column 1 holds the
            // matter code, and First throws when no row matches.
            Ui.Field<Button>(lxSync, "btnRefresh").PerformClick();
            return Ui.Field<DataGridView>(lxSync, "dgMatters").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code);
        }

        [Fact]
        public void UpdateComparesTheCountsAndDownloadsTheMattersDocuments()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("ben", "ben-pass");
                try
                {
                    string folder = WatcherTests.MatterFolder(lxSync, "HM-002", "Planning Appeal", "Northfield Parish Council");
                    string name = UploadedByBen("HM-002", "Minutes");
                    int row = MatterRow(lxSync, "HM-002").Index;
                    // The expected server count is read from the service for customer 1 after the
                    // upload, so it includes the new document.
                    int onServer = new WebRequestHelper().GetDocuments(1, "HM-002").Count;
                    string counts = null, message = null;
                    var dialog = OnDialog("DownloadConfirmation", form =>
                    {
                        counts = Ui.Field<Label>(form, "lblServerCount").Text + ", " + Ui.Field<Label>(form, "lblLocalCount").Text;
                        Ui.Field<Button>(form, "btnDownload").PerformClick();
                        message = Ui.Field<Label>(form, "lblMessage").Text;
                    });

                    // Clicking column 6 of the matter's row opens DownloadConfirmation, which the
                    // handler above fills and closes.
                    Ui.Call(lxSync, "dgMatters_CellClick", null, new DataGridViewCellEventArgs(6, row));

                    dialog();
                    // The local count of 0 expects the matter folder to hold no documents yet.
                    Assert.Equal("Documents on the server: " + onServer + ", Documents on this computer: 0", counts);
                    Assert.Equal("Download completed.", message);
                    // A document whose folder name is Minutes lands in a Minutes subfolder of the
                    // matter folder.
                    Assert.Equal("minutes of " + name, File.ReadAllText(Path.Combine(folder, "Minutes", name)));
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void DownloadDocsSearchesAndMakesTheCheckedMatterWithItsDocuments()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("ben", "ben-pass");
                try
                {
                    WatcherTests.MatterFolder(lxSync, "HM-002", null, null);
                    string name = UploadedByBen("HM-002", "");
                    var messages = new List<string>();
                    var dialog = OnDialog("DownloadDocs", form =>
                    {
                        var search = Ui.Field<Button>(form, "btnSearch");
                        var download = Ui.Field<Button>(form, "btnDownload");
                        // The first search runs with an empty box and should give the enter-text
                        // message. The download after the second search, with no row checked,
                        // should give the select-matter message.
                        search.PerformClick();
                        messages.Add(Ui.Field<Label>(form, "lblMessage").Text);
                        Ui.Field<TextBox>(form, "txtSearch").Text = "planning";
                        search.PerformClick();
                        download.PerformClick();
                        messages.Add(Ui.Field<Label>(form, "lblMessage").Text);
                        // Ticking column 0 of the first row relies on the search for planning
                        // listing HM-002 first.
                        Ui.Field<DataGridView>(form, "dgMatters").Rows[0].Cells[0].Value = true;
                        download.PerformClick();
                        messages.Add(Ui.Field<Label>(form, "lblMessage").Text);
                    });

                    Ui.Field<Button>(lxSync, "btnDownload").PerformClick();

                    dialog();
                    Assert.Equal(new[] { MessageManager._ENTER_TEXT, MessageManager._PLEASE_SELECT_MATTER, "1 matter(s) downloaded." }, messages);
                    // The test expects the matter under the drive path in a folder named from its
                    // code and its shortened title and client, here
                    // [HM-002]-Planning...-Northfield.... The document, with an empty folder name,
                    // sits directly in that folder.
                    Assert.Equal("minutes of " + name, File.ReadAllText(Path.Combine(SessionManager.DrivePath, "[HM-002]-Planning...-Northfield...", name)));
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void ADocumentThatCannotBeSavedFailsItsDownload()
        {
            // A fresh drive path, set on the static SessionManager, keeps this test's matter
            // folder apart from other runs.
            string drive = Path.Combine(Path.GetTempPath(), "save" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(drive);
            SessionManager.DrivePath = drive;
            SyncUtils.CreateMatterDirectory("HM-002", "Planning Appeal", "Northfield Parish Council");
            string name = UploadedByBen("HM-002", "Minutes");
            // A file stands where the document's folder goes.
            File.WriteAllText(Path.Combine(SyncUtils.GetMatterDirectoryPath("HM-002"), "Minutes"), "not a folder");
            long documentId = WatcherTests.Document("HM-002", name).DocumentId;
            var downloadManager = new DocumentDownloadManager();
            try
            {
                // ThrowsAny accepts IOException or a subclass. The async call ends in
                // GetAwaiter().GetResult(), so its exception comes out unwrapped rather than as an
                // AggregateException.
                Assert.ThrowsAny<IOException>(() => downloadManager.DownloadDocument("HM-002", documentId));
                Assert.ThrowsAny<IOException>(() => downloadManager.DownloadDocumentAsync("HM-002", documentId).GetAwaiter().GetResult());
            }
            finally
            {
                Directory.Delete(drive, true);
            }
        }

        [Fact]
        public void UpSyncUploadsTheDocumentTheServiceDoesNotHold()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("ben", "ben-pass");
                try
                {
                    string name = "Offline " + Guid.NewGuid().ToString("N") + ".txt";
                    string path = Path.Combine(WatcherTests.MatterFolder(lxSync, "HM-003", "Estate Administration", "Clara Whitfield"), name);
                    // While the watcher is stopped the new file is only written to disk and not
                    // uploaded, which the first synced check confirms.
                    lxSync.StopWatcher();
                    File.WriteAllText(path, "written while sync was off");
                    lxSync.StartWatcher();
                    Func<bool> synced = () => Task.Run(() => new WebRequestHelper().WasTheDocumentAlreadySynced(SyncUtils.GetDocumentModel(path))).Result;
                    Assert.False(synced());
                    // Ticking column 0 of the row selects the matter, which GetSelectedMatters
                    // must then report as the only one.
                    MatterRow(lxSync, "HM-003").Cells[0].Value = true;
                    Assert.Equal(new[] { "HM-003" }, (List<string>)Ui.Call(lxSync, "GetSelectedMatters"));
                    string status = null;
                    var dialog = OnDialog("UpSyncProgress", form =>
                    {
                        var label = Ui.Field<Label>(form, "lblStatus");
                        // The upload runs while the dialog is open, so the handler waits through
                        // Ui.PumpUntil until the status label starts with Completed before reading
                        // it.
                        Ui.PumpUntil(() => label.Text.StartsWith("Completed"));
                        status = label.Text;
                    });

                    Ui.Field<Button>(lxSync, "btnUpSync").PerformClick();

                    dialog();
                    // Checked 1 of 1 expects the matter folder to hold only the one new file.
                    Assert.Equal("Completed. Checked 1 of 1, uploaded 1", status);
                    Assert.True(synced());
                    Assert.Equal("written while sync was off", WatcherTests.SyncedText("HM-003", name));
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void UnSyncedDocumentsListsOtherUsersWorkAndDownloadsTheCheckedDocument()
        {
            Ui.Run(() =>
            {
                // A different user signs in, so the document uploaded as user 2 counts as another
                // user's work.
                var lxSync = SignedIn.As("anna", "anna-pass");
                try
                {
                    string folder = WatcherTests.MatterFolder(lxSync, "HM-001", "Harbour Lease Review", "Quayside Holdings");
                    string name = UploadedByBen("HM-001", "");
                    List<DocumentTransactionModel> listed = null;
                    string message = null;
                    var dialog = OnDialog("UnSyncedDocuments", form =>
                    {
                        var rows = Ui.Field<DataGridView>(form, "dgDocuments").Rows.Cast<DataGridViewRow>();
                        listed = rows.Select(r => (DocumentTransactionModel)r.DataBoundItem).ToList();
                        // Row index and list index match because listed was built from the rows in
                        // order; the new document's row is ticked.
                        rows.First(r => listed[r.Index].DocumentName == name).Cells[0].Value = true;
                        Ui.Field<Button>(form, "btnDownload").PerformClick();
                        message = Ui.Field<Label>(form, "lblMessage").Text;
                    });

                    Ui.Field<ToolStripMenuItem>(lxSync, "statusStripViewUnsyncedMatters").PerformClick();

                    dialog();
                    // The listing should show the uploader's display name and the Uploaded action,
                    // and none of the signed-in user's own transactions.
                    Assert.Contains(listed, t => t.DocumentName == name && t.UpdatedBy == "Ben Morgan" && t.Action == "Uploaded");
                    Assert.DoesNotContain(listed, t => t.UserId == SessionManager.UserId);
                    Assert.Equal("1 document(s) downloaded.", message);
                    Assert.Equal("minutes of " + name, File.ReadAllText(Path.Combine(folder, name)));
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }
    }
}
