using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    public partial class TransactionLog : Form
    {
        public TransactionLog()
        {
            InitializeComponent();
        }
        public void UpdateMessage(string fullPath, string action, string message) { }
    }
}
