/*
 * Builds the three count labels once in the constructor, then on Download hands the stored server
 * list and the overwrite checkbox to DocumentDownloadManager. Success or failure is shown in
 * lblMessage, green or red, and the wait cursor is always reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Shows a matter's document count on the server against the local count and downloads the
    /// server's documents on confirmation. The dialog stays open with the result; Cancel closes it.
    /// </summary>
    public partial class DownloadConfirmation : Form
    {
        private readonly List<RemoteDocumentModel> _remoteDocuments;

        public DownloadConfirmation(string matterCode, int localFilesCount, List<RemoteDocumentModel> remoteDocuments)
        {
            InitializeComponent();

            // A null list becomes an empty one, so the server count reads 0 and the download gets
            // an empty list instead of null.
            _remoteDocuments = remoteDocuments ?? new List<RemoteDocumentModel>();

            lblMatterCode.Text = "Matter: " + matterCode;
            lblServerCount.Text = "Documents on the server: " + _remoteDocuments.Count;
            lblLocalCount.Text = "Documents on this computer: " + localFilesCount;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // Runs synchronously on the UI thread, so the dialog does not repaint until it
                // returns; the checkbox is read at click time.
                new DocumentDownloadManager().DownloadDocuments(_remoteDocuments, chkOverwrite.Checked);

                lblMessage.ForeColor = Color.Green;
                lblMessage.Text = "Download completed.";
                // Disabling Download stops the same list being fetched twice from this dialog; the
                // Cancel button keeps its Cancel result and only its text changes.
                btnDownload.Enabled = false;
                btnCancel.Text = "Close";
            }
            catch (Exception ex)
            {
                lblMessage.ForeColor = Color.Red;
                lblMessage.Text = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
