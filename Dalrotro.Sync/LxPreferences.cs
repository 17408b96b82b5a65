using System;
using System.Windows.Forms;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Shows the remembered sign-in and saves edits to the preference file.
    /// </summary>
    public partial class LxPreferences : Form
    {
        public LxPreferences()
        {
            InitializeComponent();

            var preferences = SyncUtils.GetPreferences();
            txtUsername.Text = preferences.Username;
            txtPassword.Text = preferences.Password;
        }

        /// <summary>
        /// Setting DialogResult closes the dialog shown with ShowDialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SyncUtils.SetPreferences(txtUsername.Text.Trim(), txtPassword.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
