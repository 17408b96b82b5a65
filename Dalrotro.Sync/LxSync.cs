/*
 * Mirrors local changes under SessionManager.DrivePath to the server and lists the matters found
 * on that drive. FileSystemWatcher events arrive off the UI thread and are routed by whether the
 * path is a directory or a document. Temp and archive files are filtered out, and the rest becomes
 * RemoteDocumentModel or RemoteDirectoryModel calls on WebRequestHelper, with file content
 * uploaded as a GUID-named blob through CloudHelper. The watcher's EnableRaisingEvents is the
 * shared sync switch: StopWatcher and StartWatcher flip it together with the status label. The hub
 * connection drives the switch through HandleWatcher, and the download, un-mount and per-matter
 * update actions turn sync off while they change local files. Progress lines reach a
 * TransactionLog only while that dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dalrotro.CloudServices;
using Dalrotro.Plugins;
using Dalrotro.Remote.Data;
using Dalrotro.Sync.Properties;
using Dalrotro.Plugins.WebService;
using System.Threading;
using System.Threading.Tasks;
using NeoSmart.AsyncLock;
using Microsoft.AspNet.SignalR.Client;
using System.Diagnostics;

namespace Dalrotro.Sync
{
    public partial class LxSync : Form
    {
        /// <summary>
        /// Milliseconds to wait: between retries while a file is locked, and before each directory
        /// rename or delete call.
        /// </summary>
        const int _THREAD_SLEEP_TIME = 1000;
        /// <summary>
        /// Shared helper for rename, delete, folder and document-list calls; the upload paths in
        /// OnChanged and UpdateDocumentOnServer build their own WebRequestHelper instead.
        /// </summary>
        private readonly WebRequestHelper _webRequestHelper = new WebRequestHelper();
        private readonly CloudHelper _cloudHelper = new CloudHelper();

        /// <summary>
        /// Replaced by a new instance on every StartWatcher and disposed by StopWatcher, so code
        /// must read EnableRaisingEvents from the current instance, never a cached one.
        /// </summary>
        FileSystemWatcher _watcher;

        HubConnectionHelper _hubConnection;

        /// <summary>
        /// Non-null only while the log dialog opened from the Tools menu is showing; UpdateMessage
        /// drops messages when it is null.
        /// </summary>
        TransactionLog _transactionLog;

        public LxSync()
        {
            // Must run first: the label, grid and status strip fields used below are created here.
            InitializeComponent();

            // The hub helper is built from the drive path, and its connection id is published
            // through SessionManager for other code to use.
            _hubConnection = new HubConnectionHelper(SessionManager.DrivePath);

            SessionManager.ConnectionId = _hubConnection.ConnectionId;

            StartWatcher();

            // The watcher is started before this delegate is set, so sync is on from the moment
            // the form is built, until the hub says otherwise.
            _hubConnection.ManageSyncWatcherStatusDelegate = new Action<bool>(HandleWatcher);

            //Bind labels
            lblDrivePath.Text = SessionManager.DrivePath;
            lblUsername.Text = SessionManager.Name;
            // For example, 3 unsynced documents shows "3 item(s) to sync" with the status split
            // button left visible, while 0 hides the button below.
            lblItemsToBeSynced.Text = string.Format("{0} item(s) to sync", SessionManager.UnSyncedDocument);

            if (SessionManager.UnSyncedDocument == 0)
            {
                statusBtnSync.Visible = false;
            }

            LoadMatters();

            txtSearchValue.Focus();
        }

        /// <summary>
        /// The flag is inverted relative to its name: false starts the watcher and true stops it.
        /// </summary>
        private void HandleWatcher(bool stopWatcher)
        {
            if (stopWatcher == false)
            {
                StartWatcher();
            }
            else
            {
                StopWatcher();
            }
        }

        /// <summary>
        /// Load DG With Matter
        /// </summary>
        private void LoadMatters()
        {
            // AutoGenerateColumns is turned off so only the designer's columns appear, bound by
            // DataPropertyName to MatterCode, MatterTitle, ClientName and DocumentCount.
            var matters = SyncUtils.GetMatters(SessionManager.DrivePath);
            dgMatters.AutoGenerateColumns = false;
            dgMatters.DataSource = matters;
            lblItemCount.Text = "Matter(s): " + matters.Count;
            // With no matters there is nothing to search, so the box is made read-only; a later
            // reload with matters unlocks it.
            txtSearchValue.ReadOnly = matters.Count == 0;
        }

        /// <summary>	
        /// Stop Watcher	
        /// </summary>	
        public void StopWatcher()
        {
            // Raising is turned off first so no event reaches a handler while they are being
            // detached.
            _watcher.EnableRaisingEvents = false;
            // Removing a freshly built delegate works because delegate equality compares target
            // and method, so this detaches the handlers added in StartWatcher.
            _watcher.Changed -= new FileSystemEventHandler(OnChanged);
            _watcher.Created -= new FileSystemEventHandler(OnCreated);
            _watcher.Renamed -= new RenamedEventHandler(OnRenamed);
            _watcher.Deleted -= new FileSystemEventHandler(OnDeleted);
            _watcher.Dispose();

            // Leaves the label at "Sync: Off" in red; EnableRaisingEvents is now false, which the
            // click handlers read as sync being off.
            UpdateSyncStatus(false);
        }

        /// <summary>
        /// Start Watcher
        /// </summary>
        public void StartWatcher()
        {
            // A fresh watcher each time; StopWatcher disposed the previous one.
            _watcher = new FileSystemWatcher();

            String path = SessionManager.DrivePath;

            _watcher.Path = path;

            _watcher.EnableRaisingEvents = true;
            _watcher.IncludeSubdirectories = true;
            // Size and LastWrite both raise Changed, so one edit can trigger several uploads through
            // OnChanged. LastAccess is not watched: the upload reads the file, which would raise
            // Changed again and upload it without end.
            _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite;
            // "*.*" here matches all files, including names without an extension.
            _watcher.Filter = "*.*";

            _watcher.Changed += new FileSystemEventHandler(OnChanged);
            _watcher.Created += new FileSystemEventHandler(OnCreated);
            _watcher.Renamed += new RenamedEventHandler(OnRenamed);
            _watcher.Deleted += new FileSystemEventHandler(OnDeleted);

            // Marshalled to the UI thread if needed, since the hub delegate may call this from
            // another thread.
            UpdateSyncStatus(true);
        }

        private delegate void SyncInProgressCallback(bool syncInProgress);
        /// <summary>
        /// Callable from any thread: watcher and pool threads get forwarded with a synchronous
        /// Invoke, so the caller waits until the UI thread has updated the label.
        /// </summary>
        public void SyncInProgress(bool syncInProgress)
        {
            if (this.statusStrip1.InvokeRequired)
            {
                SyncInProgressCallback d = new SyncInProgressCallback(SyncInProgress);
                this.Invoke(d, new object[] { syncInProgress });
            }
            else
            {
                if (syncInProgress)
                {
                    lblSyncInProgress.Text = "Syncing..";
                    lblSyncInProgress.Image = Resources.Working;
                }
                else
                {
                    // Clearing both text and image leaves the slot blank once an upload ends,
                    // whether it succeeded or threw.
                    lblSyncInProgress.Text = "";
                    lblSyncInProgress.Image = null;
                }

            }
        }

        private delegate void UpdateSyncStatusCallback(bool syncOn);

        /// <summary>
        /// Same marshalling pattern as SyncInProgress; only the status label's colour, text and
        /// icon change.
        /// </summary>
        public void UpdateSyncStatus(bool syncOn)
        {
            if (this.statusStrip1.InvokeRequired)
            {
                UpdateSyncStatusCallback d = new UpdateSyncStatusCallback(UpdateSyncStatus);
                this.Invoke(d, new object[] { syncOn });
            }
            else
            {
                if (!syncOn)
                {
                    lblSyncStatus.ForeColor = Color.Red;
                    lblSyncStatus.Text = "Sync: Off";
                    lblSyncStatus.Image = Resources.StatusNo_16x;
                }
                else
                {
                    lblSyncStatus.ForeColor = Color.Green;
                    lblSyncStatus.Text = "Sync: On";
                    lblSyncStatus.Image = Resources.StatusOK_16x;
                }
            }
        }

        /// <summary>
        /// Explicit numbers keep each member's integer value fixed even if members are reordered.
        /// </summary>
        public enum DocumentType
        {
            MSOfficeDocument = 0
        }

        /// <summary>
        /// Values 0 to 3 are set explicitly so a stored or transmitted number keeps its meaning.
        /// </summary>
        public enum ServerAction
        {
            DocumentCreated = 0,
            DocumentUpdated = 1,
            DocumentDeleted = 2,
            DocumentRenamed = 3
        }

        private delegate void UpdateMessageCallback(string fullPath, string action, string message);
        /// <summary>
        /// Safe to call from watcher and pool threads; the action is passed on as the SyncAction
        /// name text, for example "DocumentDeleted".
        /// </summary>
        public void UpdateMessage(string fullPath, SyncAction syncAction, string message)
        {
            // Read once, since the log dialog may clear the field on the UI thread meanwhile.
            TransactionLog transactionLog = _transactionLog;
            if (transactionLog != null && transactionLog.Visible == true)
            {
                transactionLog.UpdateMessage(fullPath, syncAction.ToString(), message);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SyncUtils.OpenFolder(SessionManager.DrivePath);
        }

        /// <summary>
        /// On Watcher event On Renaming
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRenamed(object sender, RenamedEventArgs e)
        {
            String oldFullPath = e.OldFullPath;
            String newFullPath = e.FullPath;
            // The new path is tested because the old one no longer exists once the rename has
            // happened.
            DirectoryOrDocument pathAttribute = SyncUtils.GetPathAttribute(newFullPath);

            switch (pathAttribute)
            {
                case DirectoryOrDocument.Directory:
                    // Argument order is new path first, then old, matching
                    // RenameDirectoryOnServer's parameters.
                    RenameDirectoryOnServer(newFullPath, oldFullPath);
                    break;
                case DirectoryOrDocument.Document:
                    DocumentRenamed(newFullPath, oldFullPath);
                    break;
                default:
                    break;
            }
        }

        private void DocumentRenamed(string documentName, string oldDocumentName)
        {
            // A plain rename is sent only when the file is not an Office document and the rename
            // does not involve a temp or archive name; every other case asks SyncUtils what the
            // rename means.
            if (SyncUtils.IsMSOfficeDocument(documentName) == false && SyncUtils.IsTempOrArchiveFileBeingRenamed(documentName, oldDocumentName) == false)
            {
                RenameDocumentOnServer(documentName, oldDocumentName);
            }
            else
            {
                var result = SyncUtils.IsMSOfficeDocumentReadyForUpload(documentName, oldDocumentName);

                switch (result)
                {
                    case SyncUtils.MSOfficeDocumentOperationType.DocumentUpdatedAndReadyForUpload:
                        // Treated as a save: the content is uploaded as an update. The returned
                        // Task is not awaited, so this method returns once the upload first
                        // yields.
                        UpdateDocumentOnServer(documentName);
                        break;
                    case SyncUtils.MSOfficeDocumentOperationType.DocumentRenamed:
                        RenameDocumentOnServer(documentName, oldDocumentName);
                        break;
                    case SyncUtils.MSOfficeDocumentOperationType.NoActionRequiredTempDocsRenamed:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// On Watcher event On Creating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnCreated(object sender, FileSystemEventArgs e)
        {
            string fullPath = e.FullPath;
            DirectoryOrDocument pathAttribute = SyncUtils.GetPathAttribute(fullPath);

            switch (pathAttribute)
            {
                case DirectoryOrDocument.Directory:
                    // Both methods return void, so Task.Run takes the Action overload and this
                    // await ends when the method first yields, not when the server call finishes.
                    await Task.Run(() => DirectoryCreated(fullPath));
                    break;
                case DirectoryOrDocument.Document:
                    await Task.Run(() => DocumentCreated(fullPath));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// async void: OnCreated cannot await it, so a failed upload is caught here and shown in
        /// the log.
        /// </summary>
        private async void DocumentCreated(string fullPath)
        {
            string extension = Path.GetExtension(fullPath);

            if (SyncUtils.IsTempOrArchiveDocumentExtension(extension))
            {
                return;
            }

            try
            {
                // Task.Run with an async lambda unwraps the inner Task, so this await covers the
                // whole upload including lock retries, and its exceptions land in the catch below.
                await Task.Run(() => UpdateDocumentOnServer(fullPath));
            }
            catch (Exception ex)
            {
                // Failures are logged under DocumentUpdated, the same action a successful upload
                // maps to on the server.
                UpdateMessage(fullPath, SyncAction.DocumentUpdated, ex.Message);
            }
        }

        /// <summary>
        /// Runs on a pool thread via Task.Run from OnCreated. A top-level matter directory is not
        /// created on the server; only its subfolders are. A failed call is shown in the log.
        /// </summary>
        private async void DirectoryCreated(string fullPath)
        {
            //Create On Server Only If It's User's Matter
            if (SyncUtils.IsCreationOfMatterDirectory(fullPath))
            {
                return;
            }

            // FolderName is the created directory's own name and MatterCode is derived from its
            // path, so where the folder sits under the drive decides which matter it belongs to.
            RemoteDirectoryModel directoryModel = new RemoteDirectoryModel()
            {
                CustomerId = SessionManager.CustomerId,
                FolderName = SyncUtils.GetDirectoryName(fullPath),
                FullPath = fullPath,
                MatterCode = SyncUtils.GetMatterCode(fullPath),
                UserId = SessionManager.UserId
            };

            try
            {
                await _webRequestHelper.CreateDirectoryAsync(directoryModel);

                // Logged only after the server call completes without throwing.
                UpdateMessage(fullPath, SyncAction.DirectoryCreated, "Create On Server");
            }
            catch (Exception ex)
            {
                UpdateMessage(fullPath, SyncAction.DirectoryCreated, ex.Message);
            }
        }

        /// <summary>
        /// On Watcher event On Deleting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleted(object sender, FileSystemEventArgs e)
        {
            String fullPath = e.FullPath;
            // The path is already gone by the time the delete event fires, so a path without an
            // extension is taken for a folder.
            DirectoryOrDocument pathAttribute = Path.GetExtension(fullPath) == "" ? DirectoryOrDocument.Directory : SyncUtils.GetPathAttribute(fullPath);

            switch (pathAttribute)
            {
                case DirectoryOrDocument.Directory:
                    DeleteDirectoryFromServer(fullPath);
                    break;
                case DirectoryOrDocument.Document:
                    DocumentDeleted(fullPath);
                    break;
                default:
                    break;
            }
        }

        private void DocumentDeleted(string fullPath)
        {
            string extension = Path.GetExtension(fullPath);

            // Temp and archive deletions are never mirrored, matching the filters on create and
            // change.
            if (SyncUtils.IsTempOrArchiveDocumentExtension(extension))
            {
                return;
            }

            DeleteDocumentFromServer(fullPath);
        }

        /// <summary>
        /// On Watcher event On Changing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            String fullPath = e.FullPath;
            DirectoryOrDocument pathAttribute = SyncUtils.GetPathAttribute(fullPath);
            String extension = Path.GetExtension(fullPath);

            // Folders also raise Changed when their contents change; only files are uploaded here.
            if (pathAttribute == DirectoryOrDocument.Directory)
            {
                return;
            }

            if (SyncUtils.IsTempOrArchiveDocumentExtension(extension))
            {
                return;
            }

            // Office documents are skipped here; their saves reach the server through
            // DocumentCreated or the rename handling in DocumentRenamed.
            if (SyncUtils.IsMSOfficeDocument(fullPath))
            {
                return;
            }

            if (SyncUtils.IsUpdateCompatibleDocument(extension))
            {
                var documentModel = GetDocumentModel(fullPath);

                // For example, "brief.pdf" gets a name like "<new guid>.pdf"; each change gets a
                // new GUID, and the same name is used for the metadata and the blob.
                String documentGuid = Guid.NewGuid().ToString() + Path.GetExtension(fullPath);
                documentModel.DocumentGuid = documentGuid;

                // The update metadata call's result is unused; the blob upload follows straight
                // after, under the same GUID name.
                new WebRequestHelper().UploadDocumentForFileSync(documentModel);

                _cloudHelper.UploadBlob(CloudHelper.AzureContainer.Sync, fullPath, documentGuid);

                // Logged with the bare file name, not the full path.
                UpdateMessage(Path.GetFileName(e.FullPath), SyncAction.DocumentUpdated, "Server Action Required");
            }
        }

        /// <summary>
        /// The lock check runs before the system-file check, so a locked system file is still
        /// waited on before being skipped.
        /// </summary>
        private async Task UpdateDocumentOnServer(string documentName, bool isSyncVerificationMode = false)
        {
            if (SyncUtils.IsTempOfficeDocument(Path.GetFileName(documentName)) == true)
                return;

            // While the file is locked the method sleeps 1000 ms and calls itself again, with no
            // limit on the number of retries.
            if (SyncUtils.IsFileLocked(documentName) == false)
            {
                if (SyncUtils.IsSystemFile(documentName) == true)
                    return;

                // SyncInProgress is set only after all early returns, and the finally block clears
                // it even when the metadata call or blob upload throws.
                SyncInProgress(true);
                try
                {
                    RemoteDocumentModel documentModel = GetDocumentModel(documentName);

                    string documentGuid = Guid.NewGuid().ToString() + Path.GetExtension(documentName);
                    documentModel.DocumentGuid = documentGuid;
                    documentModel.IsSyncVerificationMode = isSyncVerificationMode;

                    // Awaited before the blob upload, so if the server call throws, no blob is
                    // sent for that GUID.
                    await new WebRequestHelper().UploadDocumentForFileSyncFinalAsync(documentModel);

                    _cloudHelper.UploadBlob(CloudHelper.AzureContainer.Sync, documentName, documentGuid);
                }
                finally
                {
                    SyncInProgress(false);
                }
            }
            else
            {
                Thread.Sleep(_THREAD_SLEEP_TIME);
                // The retry passes only the name, so it runs with isSyncVerificationMode false
                // whatever the first call asked for.
                await UpdateDocumentOnServer(documentName);
            }

        }




        private RemoteDocumentModel GetDocumentModel(String fullPath)
        {
            // FileName and DocumentName both hold the bare file name. LastModifiedDate is the
            // local clock when the model is built, not the file's own timestamp. Also used for
            // directory paths by the rename and delete calls.
            RemoteDocumentModel documentModel = new RemoteDocumentModel()
            {
                FileName = Path.GetFileName(fullPath),
                DocumentName = Path.GetFileName(fullPath),
                MatterCode = SyncUtils.GetMatterCode(fullPath),
                UserId = SessionManager.UserId,
                CustomerId = SessionManager.CustomerId,
                ParentFolderName = SyncUtils.GetParentDirectoryName(fullPath),
                FolderName = SyncUtils.GetDirectoryName(fullPath),
                FileSize = SyncUtils.GetDocumentSize(fullPath).ToString(),
                FullPath = fullPath,
                LastModifiedDate = DateTime.Now
            };
            return documentModel;
        }

        private void RenameDocumentOnServer(String documentName, String oldDocumentName)
        {
            RemoteDocumentModel documentModel = GetDocumentModel(documentName);
            // Only the old file name goes to the server; the folder and matter come from the new
            // path, so the server is told about a rename within one folder.
            documentModel.OldDocumentName = Path.GetFileName(oldDocumentName);

            _webRequestHelper.RenameDocument(documentModel);

            UpdateMessage(Path.GetFileName(documentName), SyncAction.DocumentRenamed, "Rename Doc On Serve");
        }

        private void DeleteDocumentFromServer(String documentName)
        {
            // Users without delete access never have local deletions sent to the server; the local
            // file is simply gone.
            if (SessionManager.DeleteAccess == false)
                return;

            if (SyncUtils.IsTempOfficeDocument(Path.GetFileName(documentName)) == true)
                return;

            RemoteDocumentModel documentModel = GetDocumentModel(documentName);

            _webRequestHelper.DeleteDocument(documentModel);

            UpdateMessage(Path.GetFileName(documentName), SyncAction.DocumentDeleted, "Delete Doc On Serve");
        }


        private void RenameDirectoryOnServer(String directoryName, String oldName)
        {
            String directoryNameOnly = Path.GetFileName(directoryName);
            String oldDirectoryNameOnly = Path.GetFileName(oldName);


            RemoteDocumentModel documentModel = GetDocumentModel(directoryName);
            // For example, renaming "...\M1\Old" to "...\M1\New" sends OldFolderName "Old", with
            // the new name taken from the model built on the new path.
            documentModel.OldFolderName = oldDirectoryNameOnly;

            Thread.Sleep(_THREAD_SLEEP_TIME);
            _webRequestHelper.RenameFolder(documentModel);

            // The log shows the parent directory path, not the renamed folder itself.
            UpdateMessage(Path.GetDirectoryName(directoryName), SyncAction.DirectoryRenamed, "Rename Dir On Serve");
        }

        private void DeleteDirectoryFromServer(String directoryName)
        {
            // Checked before the sleep, so users without delete access return at once.
            if (SessionManager.DeleteAccess == false)
                return;

            Thread.Sleep(_THREAD_SLEEP_TIME);

            RemoteDocumentModel documentModel = GetDocumentModel(directoryName);
            // Overrides the value set by GetDocumentModel with the deleted folder's own last path
            // segment.
            documentModel.FolderName = Path.GetFileName(directoryName);
            _webRequestHelper.DeleteFolder(documentModel);

            UpdateMessage(Path.GetDirectoryName(directoryName), SyncAction.DirectoryDeleted, "Delete Dir On Serve");
        }

        private void LxSync_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _transactionLog = new TransactionLog();
            _transactionLog.Show();
        }

        private void lxSyncMenuStripLog_Click(object sender, EventArgs e)
        {
            _transactionLog = new TransactionLog();
            // Modal: while it is open, UpdateMessage forwards each message to it; nulling the
            // field afterwards stops forwarding to the closed dialog.
            _transactionLog.ShowDialog();
            _transactionLog = null;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Clears any earlier status message before the dialog opens.
            SetStatusMessage("");

            // The watcher is stopped during a download so the files written by it are not sent
            // back to the server as new documents. One that the hub has stopped stays off.
            bool syncOn = _watcher.EnableRaisingEvents;
            if (syncOn)
                StopWatcher();

            DownloadDocs downloadDocs = new DownloadDocs();
            // Modal, so the watcher stays stopped until the dialog is closed.
            downloadDocs.ShowDialog();

            if (syncOn)
                StartWatcher();
        }

        /// <summary>
        /// Refresh Matters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadMatters();
        }

        /// <summary>
        /// DataGridView Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgMatters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row; clicks there are ignored.
            if (e.RowIndex == -1)
            {
                return;
            }

            // Column indexes follow the order given in InitializeComponent: 0 Select, 1
            // MatterCode, 2 Matter, 3 Client, 4 DocCount, 5 Browse, 6 Update.
            if (e.ColumnIndex != 5 && e.ColumnIndex != 6)
            {
                return;
            }

            // Cell 1 is the MatterCode column, so this is the clicked row's matter code.
            String matterCode = dgMatters.Rows[e.RowIndex].Cells[1].Value.ToString();

            //Browse
            if (e.ColumnIndex == 5)
            {
                SyncUtils.BrowseMatterDirectory(matterCode);
            }

            //Download
            if (e.ColumnIndex == 6)
            {
                bool syncOn = _watcher.EnableRaisingEvents;
                if (syncOn)
                    StopWatcher();

                // Remote and local counts are gathered with sync off, then passed to the
                // confirmation dialog, which acts on that matter.
                List<RemoteDocumentModel> remoteDocuments = _webRequestHelper.GetDocuments(SessionManager.CustomerId, matterCode);
                int localFilesCount = SyncUtils.GetDocumentCount(matterCode);

                var downloadConfirmation = new DownloadConfirmation(matterCode, localFilesCount, remoteDocuments);
                downloadConfirmation.ShowDialog();

                // Shown in green once the dialog closes, whatever the user chose in it.
                SetStatusMessage("Action completed.", false);

                if (syncOn)
                    StartWatcher();
            }
        }

        /// <summary>
        /// Green for normal messages, red when errMessage is true; an empty message clears the
        /// label.
        /// </summary>
        private void SetStatusMessage(string message, bool errMessage = false)
        {
            if (errMessage == false)
                lblStatusMessage.ForeColor = Color.Green;
            else
                lblStatusMessage.ForeColor = Color.Red;

            lblStatusMessage.Text = message;
        }

        /// <summary>
        /// Search Matter based on search string provided
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchMatter();
        }

        private void txtSearchValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // TextChanged already searches on every keystroke, so Enter runs the same search
                // again.
                SearchMatter();
            }
        }

        private void SearchMatter()
        {
            String searchValue = txtSearchValue.Text.Trim();
            // The search text is trimmed, so surrounding spaces do not change the result; unlike
            // LoadMatters, the box's read-only state is left as it is.
            var matters = SyncUtils.GetMatters(SessionManager.DrivePath, searchValue);
            // AutoGenerateColumns was already turned off by LoadMatters in the constructor, so the
            // designer columns are kept.
            dgMatters.DataSource = matters;
            lblItemCount.Text = "Matter(s): " + matters.Count;
        }

        private void txtSearchValue_TextChanged(object sender, EventArgs e)
        {
            SearchMatter();
        }

        /// <summary>
        /// Un mount matters from SyncDrive
        /// But it's being available for download
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnMountMatters_Click(object sender, EventArgs e)
        {
            SetStatusMessage("");

            var matters = GetSelectedMatters();

            if (matters.Count == 0)
            {
                MessageBox.Show("You've not selected any matter(s) to un-mount.", "LxSync");
                return;
            }

            // Only an explicit Yes continues; No or closing the box leaves everything untouched.
            if (MessageBox.Show("These matter(s) will be removed from your compute but it'll remain on DalroTro Application." + Environment.NewLine + Environment.NewLine + string.Format("Are you sure you want to unmount {0} matter(s)?", matters.Count), "LxSync", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The watcher is stopped before deleting so the removal of matter files is not
            // mirrored to the server as deletions. The matters stay on the server and can be
            // downloaded again. One that the hub has stopped stays off.
            bool syncOn = _watcher.EnableRaisingEvents;
            if (syncOn)
                StopWatcher();

            // Declared outside the try so it still names the last matter directory that was
            // attempted.
            var mattersDirectoryPath = "";

            try
            {
                foreach (var matterCode in matters)
                {
                    mattersDirectoryPath = SyncUtils.GetMatterDirectoryPath(matterCode);
                    var files = Directory.GetFiles(mattersDirectoryPath, "*.*", SearchOption.AllDirectories);

                    foreach (var file in files)
                    {
                        // Files are deleted one at a time before the recursive Directory.Delete; any
                        // failure skips the remaining matters and is shown, and the watcher starts
                        // again below.
                        File.Delete(file);
                    }

                    Directory.Delete(mattersDirectoryPath, true);
                }

                // Reports the number of selected matters, reached only when every matter was
                // removed.
                SetStatusMessage(string.Format("{0} matter(s) un-mounted successfully.", matters.Count));
            }
            catch (Exception ex)
            {
                SetStatusMessage(ex.Message, true);
            }

            // The grid is reloaded whether or not removal succeeded, so matters that were partly
            // deleted or left in place show their current state.
            LoadMatters();
            if (syncOn)
                StartWatcher();
        }

        private List<string> GetSelectedMatters()
        {
            List<String> matters = new List<string>();
            String matterCode = "";

            // Only rows currently bound are scanned, so matters hidden by a search are never
            // selected.
            foreach (DataGridViewRow row in dgMatters.Rows)
            {
                // Convert.ToBoolean returns false for a null cell value, so a checkbox that was
                // never touched counts as not selected.
                if (Convert.ToBoolean(row.Cells[0].Value) == true)
                {
                    matterCode = row.Cells[1].Value.ToString();
                    matters.Add(matterCode);
                }
            }

            // Never null; an empty list means nothing was ticked.
            return matters;
        }

        /// <summary>
        /// Exit Application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lxSyncMenuStripExit_Click(object sender, EventArgs e)
        {
            // Closes every open form, raising their FormClosing events.
            Application.Exit();
        }

        private void createDesktopShortcutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SyncUtils.CreateApplicationShortcut();
        }

        private void createDesktopShortcutDriveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SyncUtils.CreateDriveShortcut();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Version: " + SyncUtils.GetAssemblyVersion());
        }

        private void statusStripViewUnsyncedMatters_Click(object sender, EventArgs e)
        {
            UnSyncedDocuments unSyncedDocuments = new UnSyncedDocuments();
            unSyncedDocuments.ShowDialog();
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var preferences = new LxPreferences();
            preferences.ShowDialog();
        }

        private void btnUpSync_Click(object sender, EventArgs e)
        {
            var matters = GetSelectedMatters();

            var message = "You've not selected any matter to verify the un-synced document.";

            // Both a null list and an empty one show the same message and open nothing.
            if (matters == null)
            {
                MessageBox.Show(message);
                return;
            }

            if (matters.Count == 0)
            {
                MessageBox.Show(message);
                return;
            }
        

            // The selected matter codes go to a modal progress dialog; this form waits until it
            // closes.
            UpSyncProgress upSyncProgress = new UpSyncProgress(matters);
            upSyncProgress.ShowDialog();
        }
    }
}
