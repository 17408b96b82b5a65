using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    public partial class DownloadConfirmation : Form
    {
        public DownloadConfirmation(string matterCode, int localFilesCount, List<RemoteDocumentModel> remoteDocuments)
        {
            InitializeComponent();
        }

    }
}
