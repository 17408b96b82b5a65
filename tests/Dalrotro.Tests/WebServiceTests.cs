using System;
using System.Linq;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The web service client against the stand-in of stubs/LxServiceStandIn.
    /// </summary>
    public class WebServiceTests
    {
        [Fact]
        public void ServiceUrlFollowsSandBoxModeAndFallsBackToTheDefault()
        {
            Assert.Equal("http://127.0.0.1:5080/ws/LxServices.svc/", AppConfig.ServiceUrl);
            // A changed setting is only seen in a new domain, because this domain has already read
            // its config; with sandBoxMode true, the path segment turns from ws to test.
            Assert.Equal("http://127.0.0.1:5080/test/LxServices.svc/", TestSettings.Run(() => AppConfig.ServiceUrl, "sandBoxMode", "true"));
            // An empty prodEndPoint makes ServiceUrl fall back to the default host.
            Assert.Equal("https://app.docservice.example/ws/LxServices.svc/", TestSettings.Run(() => AppConfig.ServiceUrl, "prodEndPoint", ""));
        }

        [Fact]
        public void GetCallReadsTheMattersTheServiceFinds()
        {
            var matters = new WebRequestHelper().SearchMatters(1, 1, "clara");

            Assert.Equal("HM-003 Estate Administration Clara Whitfield", string.Join(" ", matters.Select(m => m.MatterCode + " " + m.MatterTitle + " " + m.ClientName)));
        }

        [Fact]
        public void PostCallsSignInOnlyWithTheRightPassword()
        {
            var webRequestHelper = new WebRequestHelper();

            // Both a wrong password and an unknown user name give null rather than an exception.
            Assert.Null(webRequestHelper.IsValidUserSync(new RemoteUserModel { UserName = "anna", Password = "wrong" }));
            Assert.Null(webRequestHelper.IsValidUserSync(new RemoteUserModel { UserName = "nobody", Password = "anna-pass" }));
            var user = webRequestHelper.IsValidUserSyncAsync(new RemoteUserModel { UserName = "anna", Password = "anna-pass" }).Result;
            // The four fields are compared as one array, so a failure shows them all at once.
            Assert.Equal(new object[] { 1, "Anna Hale", "/tmp/lxsync/anna", true }, new object[] { user.UserId, user.Name, user.LxDrivePath, user.CanDelete });
            Assert.Equal("Anna Hale", webRequestHelper.IsValidUser("anna", "anna-pass", "00-1A-2B-3C-4D-5E").Name);
        }

        [Fact]
        public void PostCallsKeepNamesBeyondAscii()
        {
            var webRequestHelper = new WebRequestHelper();
            // A fresh GUID in each name keeps later runs from finding documents uploaded earlier;
            // each name also starts with a letter beyond ASCII.
            var documents = new[] { "Mémoire ", "Café " }.Select(name => name + Guid.NewGuid().ToString("N") + ".txt")
                .Select(name => new RemoteDocumentModel { UserId = 1, CustomerId = 1, MatterCode = "HM-001", FolderName = "", DocumentName = name, FileName = name, DocumentGuid = Guid.NewGuid() + ".txt" }).ToList();
            try
            {
                Assert.True(webRequestHelper.UploadDocumentForFileSync(documents[0]));
                Assert.True(webRequestHelper.UploadDocumentForFileSyncFinalAsync(documents[1]).Result);

                var names = webRequestHelper.GetDocuments(1, "HM-001").Select(d => d.DocumentName).ToList();
                Assert.All(documents, d => Assert.Contains(d.DocumentName, names));
            }
            finally
            {
                // Runs even when an assertion fails, so uploaded documents don't pile up in HM-001
                // across runs.
                documents.ForEach(d => webRequestHelper.DeleteDocument(d));
            }
        }
    }
}
