using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Sign-in window that runs the message loop. After a valid sign-in it hides itself, opens
    /// LxSync, and closes when LxSync closes, which ends Application.Run.
    /// </summary>
    public partial class LogOn : Form
    {
        private readonly WebRequestHelper _webRequestHelper = new WebRequestHelper();

        public LogOn()
        {
            InitializeComponent();

            // The remembered sign-in fills the fields; with no preference file both stay empty.
            var preferences = SyncUtils.GetPreferences();
            txtUsername.Text = preferences.Username;
            txtPassword.Text = preferences.Password;
        }

        private async void btnLogOn_Click(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            string username = txtUsername.Text.Trim();
            string password = txtPassword.Text;

            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                lblMessage.Text = MessageManager._ENTER_USER_CREDENTIALS;
                return;
            }

            RemoteUserModel user;
            var model = new RemoteUserModel { UserName = username, Password = password };

            // The call runs on a pool thread so the loader label can paint while it waits.
            SyncUtils.ShowLoader(btnLogOn);
            try
            {
                user = await Task.Run(() => _webRequestHelper.IsValidUserSync(model));
            }
            catch (WebException ex)
            {
                lblMessage.Text = ex.Message;
                return;
            }
            finally
            {
                SyncUtils.HideLoader(btnLogOn);
            }

            // The service answers null for a wrong user name or password.
            if (user == null)
            {
                lblMessage.Text = MessageManager._INVALID_USER_CREDENTIALS;
                return;
            }

            StartSession(user);
            SyncUtils.CreateSyncDirectory(SessionManager.DrivePath);
            SyncUtils.SetPreferences(username, password);

            var lxSync = new LxSync();
            lxSync.FormClosed += new FormClosedEventHandler(LxSync_FormClosed);
            Hide();
            lxSync.Show();
        }

        /// <summary>
        /// Copies the signed-in user into the session state read by the rest of the program.
        /// </summary>
        private void StartSession(RemoteUserModel user)
        {
            SessionManager.UserId = user.UserId;
            SessionManager.CustomerId = user.CustomerId;
            SessionManager.Username = user.UserName;
            SessionManager.FirstName = user.Name;
            SessionManager.CustomerName = user.Customer;
            SessionManager.DrivePath = user.LxDrivePath;
            SessionManager.DeleteAccess = user.CanDelete;
            SessionManager.PluginVersion = user.PluginVersion;
            SessionManager.VersionDescription = user.VersionDescription;
            SessionManager.UnSyncedDocument = user.UnSyncedDocument;

            RemoteSessionManager.UserId = user.UserId;
            RemoteSessionManager.CustomerId = user.CustomerId;
            RemoteSessionManager.UserName = user.UserName;
            RemoteSessionManager.Name = user.Name;
            RemoteSessionManager.Customer = user.Customer;
            RemoteSessionManager.LxDrivePath = user.LxDrivePath;
            RemoteSessionManager.CanDelete = user.CanDelete;
        }

        /// <summary>
        /// Closing the hidden sign-in window ends the message loop and so the program.
        /// </summary>
        private void LxSync_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }
    }
}
