using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    public partial class DownloadDocs : Form
    {
        public DownloadDocs()
        {
            InitializeComponent();
        }

    }
}
