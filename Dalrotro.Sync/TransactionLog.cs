using System;
using System.Windows.Forms;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Lists the sync actions LxSync reports while the window is open, newest first.
    /// </summary>
    public partial class TransactionLog : Form
    {
        public TransactionLog()
        {
            InitializeComponent();
        }

        private delegate void UpdateMessageCallback(string fullPath, string action, string message);
        /// <summary>
        /// Called from watcher threads, so the row is added on the UI thread with a blocking
        /// Invoke.
        /// </summary>
        public void UpdateMessage(string fullPath, string action, string message)
        {
            if (this.dgLog.InvokeRequired)
            {
                UpdateMessageCallback d = new UpdateMessageCallback(UpdateMessage);
                this.Invoke(d, new object[] { fullPath, action, message });
            }
            else
            {
                dgLog.Rows.Insert(0, DateTime.Now.ToString("HH:mm:ss"), fullPath, action, message);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dgLog.Rows.Clear();
        }
    }
}
