/*
 * The grid's DataSource holds the last search result, and the download step reads its checked rows
 * back from it. Search fills the grid; Download collects the checked matters, creates any missing
 * matter folder through SyncUtils, then downloads each by matter code. SetMessage reports every
 * outcome.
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
    /// Searches the server's matters; the checked ones get a matter folder in the sync drive and
    /// their documents downloaded. The caller stops the watcher while this dialog is open.
    /// </summary>
    public partial class DownloadDocs : Form
    {
        private readonly WebRequestHelper _webRequestHelper = new WebRequestHelper();

        public DownloadDocs()
        {
            InitializeComponent();
            // Only the four designer columns show; they bind through DataPropertyName to
            // MatterCode, MatterTitle and ClientName.
            dgMatters.AutoGenerateColumns = false;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string searchText = txtSearch.Text.Trim();

            // Trimming first means input of only spaces counts as empty and no request is sent.
            if (searchText == "")
            {
                SetMessage(MessageManager._ENTER_TEXT, true);
                return;
            }

            try
            {
                // A null result becomes an empty list, so the grid clears and the message reads "0
                // matter(s) found."
                List<RemoteMatterModel> matters = _webRequestHelper.SearchMatters(SessionManager.CustomerId, SessionManager.UserId, searchText) ?? new List<RemoteMatterModel>();
                dgMatters.DataSource = matters;
                SetMessage(string.Format("{0} matter(s) found.", matters.Count), false);
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message, true);
            }
        }

        /// <summary>
        /// Runs on the UI thread; the dialog is busy until every checked matter is downloaded.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still in edit mode.
            dgMatters.EndEdit();

            List<RemoteMatterModel> matters = new List<RemoteMatterModel>();

            foreach (DataGridViewRow row in dgMatters.Rows)
            {
                // Column 0 is the Check column; an unticked cell holds null, which
                // Convert.ToBoolean turns into false.
                if (Convert.ToBoolean(row.Cells[0].Value) == true)
                {
                    // DataBoundItem is the RemoteMatterModel from the list bound in
                    // btnSearch_Click.
                    matters.Add((RemoteMatterModel)row.DataBoundItem);
                }
            }

            if (matters.Count == 0)
            {
                SetMessage(MessageManager._PLEASE_SELECT_MATTER, true);
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                DocumentDownloadManager downloadManager = new DocumentDownloadManager();

                foreach (RemoteMatterModel matter in matters)
                {
                    // The folder is created only when missing, named from the matter's code, title
                    // and client.
                    if (!SyncUtils.MatterDirectoryExists(matter.MatterCode))
                    {
                        SyncUtils.CreateMatterDirectory(matter.MatterCode, matter.MatterTitle, matter.ClientName);
                    }

                    // Matters are processed in grid order; an exception ends the loop, so earlier
                    // matters stay downloaded, later ones are skipped, and the count message is
                    // replaced by the error.
                    downloadManager.DownloadDocuments(matter.MatterCode);
                }

                SetMessage(string.Format("{0} matter(s) downloaded.", matters.Count), false);
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message, true);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void SetMessage(string message, bool errMessage)
        {
            // Red marks errors and green marks results, for both search and download.
            lblMessage.ForeColor = errMessage ? Color.Red : Color.Green;
            lblMessage.Text = message;
        }
    }
}
