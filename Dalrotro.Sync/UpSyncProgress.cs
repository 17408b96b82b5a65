/*
 * Starts on Shown: it gathers the local files of the given matters, then checks them one at a time
 * with the web service. Each file the service reports as not synced gets a new blob name, is
 * registered through UploadDocumentForFileSyncFinalAsync and is then uploaded to the Sync blob
 * container. The progress bar and status label advance after every file. Closing the dialog sets
 * _closed, which the loop reads before each file, so an upload already under way still finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dalrotro.CloudServices;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Checks every local document of the given matters with the service and uploads the ones the
    /// service does not hold, the same way LxSync uploads a changed document. The work starts when
    /// the dialog is shown and stops when it is closed.
    /// </summary>
    public partial class UpSyncProgress : Form
    {
        /// <summary>
        /// Matter codes passed in by the caller; GetLocalDocuments only reads them.
        /// </summary>
        private readonly List<string> _matters;
        private readonly WebRequestHelper _webRequestHelper = new WebRequestHelper();
        private readonly CloudHelper _cloudHelper = new CloudHelper();
        /// <summary>
        /// Written by FormClosed and read by the loop. Both run on the UI thread, because each
        /// await resumes on the WinForms synchronization context.
        /// </summary>
        private bool _closed;

        public UpSyncProgress(List<string> matters)
        {
            InitializeComponent();

            _matters = matters;
        }

        /// <summary>
        /// An async void event handler, so the try below keeps exceptions from escaping it.
        /// </summary>
        private async void UpSyncProgress_Shown(object sender, EventArgs e)
        {
            int checkedCount = 0;
            int uploadedCount = 0;

            try
            {
                List<string> documents = GetLocalDocuments();

                // Maximum equals the file count, so the bar is full when the last file is checked.
                // With no files the loop is skipped and the status reads "Completed. Checked 0 of
                // 0, uploaded 0".
                progressBar.Maximum = documents.Count;
                lblStatus.Text = string.Format("Checked 0 of {0}, uploaded 0", documents.Count);

                foreach (string fullPath in documents)
                {
                    if (_closed)
                    {
                        // Leaves without setting the Completed status, since the dialog is already
                        // gone.
                        return;
                    }

                    RemoteDocumentModel documentModel = SyncUtils.GetDocumentModel(fullPath);

                    if (await _webRequestHelper.WasTheDocumentAlreadySynced(documentModel) == false)
                    {
                        // The blob name is a new GUID plus the file's own extension, so
                        // "brief.docx" is stored as "<guid>.docx". The model carries the same
                        // name, so the service record and the blob match.
                        string documentGuid = Guid.NewGuid().ToString() + Path.GetExtension(fullPath);
                        documentModel.DocumentGuid = documentGuid;
                        documentModel.IsSyncVerificationMode = true;

                        // The service record is sent before the blob upload. The upload runs on a
                        // pool thread through Task.Run, so the dialog keeps repainting.
                        await _webRequestHelper.UploadDocumentForFileSyncFinalAsync(documentModel);
                        await Task.Run(() => _cloudHelper.UploadBlob(CloudHelper.AzureContainer.Sync, fullPath, documentGuid));

                        uploadedCount++;
                        lstUploaded.Items.Add(fullPath);
                    }

                    // Counts every file checked, whether or not it was uploaded.
                    checkedCount++;
                    progressBar.Value = checkedCount;
                    lblStatus.Text = string.Format("Checked {0} of {1}, uploaded {2}", checkedCount, documents.Count, uploadedCount);
                }

                lblStatus.Text = string.Format("Completed. Checked {0} of {0}, uploaded {1}", checkedCount, uploadedCount);
            }
            catch (Exception ex)
            {
                // The first failure ends the whole pass. Files already listed as uploaded stay in
                // the list.
                lblStatus.Text = ex.Message;
            }
        }

        /// <summary>
        /// The files of every matter folder that exists locally, subfolders included, without
        /// system, temporary and archive files.
        /// </summary>
        private List<string> GetLocalDocuments()
        {
            List<string> documents = new List<string>();

            foreach (string matterCode in _matters)
            {
                string matterDirectoryPath = SyncUtils.GetMatterDirectoryPath(matterCode);

                // An empty path means the matter has no folder on this computer, so none of its
                // files are checked.
                if (matterDirectoryPath == "")
                {
                    continue;
                }

                // The whole file list is read before any upload starts, so files added during the
                // pass are not seen.
                foreach (string fullPath in Directory.GetFiles(matterDirectoryPath, "*", SearchOption.AllDirectories))
                {
                    // Skips system files, temporary Office files (checked by file name) and
                    // temporary or archive extensions.
                    if (SyncUtils.IsSystemFile(fullPath) || SyncUtils.IsTempOfficeDocument(Path.GetFileName(fullPath)) || SyncUtils.IsTempOrArchiveDocumentExtension(Path.GetExtension(fullPath)))
                    {
                        continue;
                    }

                    documents.Add(fullPath);
                }
            }

            return documents;
        }

        private void UpSyncProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            _closed = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which sets _closed and stops the loop at the next file.
            Close();
        }
    }
}
