using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalrotro.Plugins.WebService;
using Dalrotro.Sync;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The program's start, sign-in and main window (jobs 1 to 5).
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void SignInFillsTheSessionMakesTheFolderAndOpensTheMainWindow()
        {
            var lxSync = SignedIn.AsAnnaWithEmptyDrive();
            try
            {
                Assert.Equal(new object[] { 1, 1, SignedIn.AnnasDrive, true }, new object[] { SessionManager.UserId, SessionManager.CustomerId, SessionManager.DrivePath, SessionManager.DeleteAccess });
                Assert.True(Directory.Exists(SignedIn.AnnasDrive));
                Assert.Equal("anna", SyncUtils.GetPreferences().Username);
                Assert.Equal("Anna Hale", Ui.Field<ToolStripStatusLabel>(lxSync, "lblUsername").Text);
            }
            finally
            {
                SignedIn.Close(lxSync);
            }
            Assert.Empty(Application.OpenForms.OfType<LogOn>());
        }
    }
}
