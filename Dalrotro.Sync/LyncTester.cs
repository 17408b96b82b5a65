using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Diagnostic window for the local SQLite sync queue: events of a watched folder are queued,
    /// the queue is listed by processing status and date, and can be cleared.
    /// </summary>
    public partial class LyncTester : Form
    {
        private readonly DocumentQueueManagement _queueManagement = new DocumentQueueManagement();

        FileSystemWatcher _watcher;

        public LyncTester()
        {
            InitializeComponent();

            cboStatus.Items.AddRange(Enum.GetValues(typeof(ProcessingStatus)).Cast<object>().ToArray());
            cboStatus.SelectedItem = ProcessingStatus.All;
            cboDateFilter.Items.AddRange(Enum.GetValues(typeof(DateFilter)).Cast<object>().ToArray());
            cboDateFilter.SelectedItem = DateFilter.All;
            dgQueue.AutoGenerateColumns = false;

            // The database sits beside the preference file, whose folder exists only after a
            // sign-in has saved preferences, so it is made here first.
            SyncUtils.CreatePathDirectories(SQLiteHelper.DBFilePath);
            _queueManagement.CreateSQLiteDatabase();
            _queueManagement.CreateQueueTable();
        }

        private void btnWatch_Click(object sender, EventArgs e)
        {
            if (_watcher != null)
            {
                _watcher.Dispose();
                _watcher = null;
            }

            if (!Directory.Exists(txtFolder.Text.Trim()))
            {
                lblMessage.Text = "Folder not found: " + txtFolder.Text;
                return;
            }

            _watcher = new FileSystemWatcher(txtFolder.Text.Trim());
            _watcher.IncludeSubdirectories = true;
            _watcher.Created += (s, args) => QueueItem(args, DocumentQueueManagement.ActionType.Create);
            _watcher.Deleted += (s, args) => QueueItem(args, DocumentQueueManagement.ActionType.Delete);
            _watcher.Changed += (s, args) => QueueItem(args, DocumentQueueManagement.ActionType.Update);
            _watcher.Renamed += (s, args) => QueueItem(args, DocumentQueueManagement.ActionType.Rename);
            _watcher.EnableRaisingEvents = true;

            lblMessage.Text = "Watching " + _watcher.Path;
        }

        /// <summary>
        /// Runs on a watcher thread; a failure is shown on the form instead of ending the program.
        /// </summary>
        private async void QueueItem(FileSystemEventArgs e, DocumentQueueManagement.ActionType actionType)
        {
            try
            {
                string itemType = SyncUtils.GetPathAttribute(e.FullPath).ToString();
                await new SQLiteHelper().ExecuteNonQueryAsync(itemType, Path.GetFileName(e.FullPath), e.FullPath, (int)actionType);
            }
            catch (Exception ex)
            {
                BeginInvoke(new Action(() => lblMessage.Text = ex.Message));
            }
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            ListQueue();
        }

        /// <summary>
        /// Lists without changing the status of the rows.
        /// </summary>
        private void ListQueue()
        {
            try
            {
                ShowQueue(_queueManagement.GetQueuedDocuments((ProcessingStatus)cboStatus.SelectedItem, (DateFilter)cboDateFilter.SelectedItem));
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reading through GetQueuedDocumentsAsync sets every listed pending row to status 2 (Read).
        /// </summary>
        private async void btnReadQueue_Click(object sender, EventArgs e)
        {
            lblMessage.Text = "Reading...";
            try
            {
                ShowQueue(await _queueManagement.GetQueuedDocumentsAsync((ProcessingStatus)cboStatus.SelectedItem, (DateFilter)cboDateFilter.SelectedItem));
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }

        private void ShowQueue(List<DocumentQueue> documents)
        {
            dgQueue.DataSource = documents;
            lblMessage.Text = string.Format("{0} item(s)", documents.Count);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _queueManagement.ClearQueue();
            ListQueue();
        }
    }
}
