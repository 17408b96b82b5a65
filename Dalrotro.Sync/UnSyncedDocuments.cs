/*
 * Shows a dialog that, on load, fetches the signed-in user's un-synced document transactions from
 * WebRequestHelper and binds them to the grid. The Download button gathers the rows whose
 * first-column checkbox is ticked and passes each one to DocumentDownloadManager, but only if its
 * matter folder exists locally. Every result or failure is reported through SetMessage in one
 * status label, green for success and red for errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Lists the documents the server holds as not yet synced for the signed-in user and downloads
    /// the checked ones into their matter folders.
    /// </summary>
    public partial class UnSyncedDocuments : Form
    {
        public UnSyncedDocuments()
        {
            InitializeComponent();
            // Set after InitializeComponent and before any DataSource is bound, so the list fills
            // only the designer columns through their DataPropertyName instead of adding a column
            // for every model property.
            dgDocuments.AutoGenerateColumns = false;
        }

        private void UnSyncedDocuments_Load(object sender, EventArgs e)
        {
            try
            {
                // A null answer becomes an empty list, so binding and Count still work and the
                // label reads "0 document(s) not synced."
                List<DocumentTransactionModel> documents = new WebRequestHelper().GetUnSyncedDocuments(SessionManager.UserId) ?? new List<DocumentTransactionModel>();
                dgDocuments.DataSource = documents;
                SetMessage(string.Format("{0} document(s) not synced.", documents.Count), false);
            }
            catch (Exception ex)
            {
                // On failure the grid stays unbound, so Download finds no rows and asks for a
                // selection.
                SetMessage(ex.Message, true);
            }
        }

        /// <summary>
        /// DownloadDocument writes only into a matter folder that exists on this computer, so rows
        /// of other matters are counted as skipped.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still in edit mode.
            dgDocuments.EndEdit();

            List<DocumentTransactionModel> documents = new List<DocumentTransactionModel>();

            foreach (DataGridViewRow row in dgDocuments.Rows)
            {
                // Column 0 is the unbound Check column. A row never ticked has a null Value, which
                // Convert.ToBoolean turns into false.
                if (Convert.ToBoolean(row.Cells[0].Value) == true)
                {
                    // Because DataSource is the model list, each row's DataBoundItem is its
                    // DocumentTransactionModel.
                    documents.Add((DocumentTransactionModel)row.DataBoundItem);
                }
            }

            // Nothing ticked means no download call at all, only a red prompt.
            if (documents.Count == 0)
            {
                SetMessage("Please select the document(s).", true);
                return;
            }

            int downloaded = 0;
            int skipped = 0;

            Cursor = Cursors.WaitCursor;

            try
            {
                DocumentDownloadManager downloadManager = new DocumentDownloadManager();

                foreach (DocumentTransactionModel document in documents)
                {
                    // Example: with three rows ticked and one matter folder missing, the label
                    // reads "2 document(s) downloaded. 1 skipped: matter not on this computer."
                    if (!SyncUtils.MatterDirectoryExists(document.MatterCode))
                    {
                        skipped++;
                        continue;
                    }

                    // Downloads run one after another on the UI thread. An exception ends the loop
                    // and replaces the summary with its message, though earlier documents are
                    // already written.
                    downloadManager.DownloadDocument(document.MatterCode, document.DocumentId);
                    downloaded++;
                }

                string message = string.Format("{0} document(s) downloaded.", downloaded);

                if (skipped > 0)
                {
                    message += string.Format(" {0} skipped: matter not on this computer.", skipped);
                }

                SetMessage(message, false);
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message, true);
            }
            finally
            {
                // Runs on success and on failure alike, so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }

        private void SetMessage(string message, bool errMessage)
        {
            lblMessage.ForeColor = errMessage ? Color.Red : Color.Green;
            lblMessage.Text = message;
        }
    }
}
