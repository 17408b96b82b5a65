/*
 * Exercises CloudHelper's blob calls against local development storage: uploads from paths and
 * streams, existence checks, reads, deletes, shared-access links and user-image thumbnails, plus
 * CloudSecutityProvider's encryption of the connection string. Each test names its blobs with a
 * new Guid, so runs do not reuse a name in the shared containers. Files to upload are written to a
 * temporary folder unique to the class instance, made in the constructor and deleted with its
 * contents in Dispose. xUnit builds a new instance for each test, so each test gets its own
 * folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using Dalrotro.CloudServices;
using Microsoft.WindowsAzure.Storage.Blob;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// Blob storage through CloudHelper against Azurite.
    /// </summary>
    public class CloudHelperTests : IDisposable
    {
        private readonly CloudHelper _cloudHelper = new CloudHelper();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));

        public CloudHelperTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Writes the text to a file of that name in the test folder and gives its full path, for
        /// the path overload of UploadBlob.
        /// </summary>
        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void UploadedFileExistsReadsBackAndIsDeleted()
        {
            string blobName = Guid.NewGuid() + ".txt";
            _cloudHelper.UploadBlob(CloudHelper.AzureContainer.Sync, WriteFile("brief.txt", "brief text"), blobName);

            Assert.True(_cloudHelper.BlobExists(CloudHelper.AzureContainer.Sync, blobName));
            Assert.Equal("brief text", Encoding.UTF8.GetString(_cloudHelper.GetByteArray(CloudHelper.AzureContainer.Sync, blobName)));
            // GetFilePath yields the blob's URL; with development storage that is the emulator's
            // well-known endpoint and account, followed by the sync container.
            Assert.StartsWith("http://127.0.0.1:10000/devstoreaccount1/sync/", _cloudHelper.GetFilePath(CloudHelper.AzureContainer.Sync, blobName));

            // Checking again after the delete shows that BlobExists answers false for a missing
            // blob rather than throwing.
            _cloudHelper.DeleteBlob(CloudHelper.AzureContainer.Sync, blobName);
            Assert.False(_cloudHelper.BlobExists(CloudHelper.AzureContainer.Sync, blobName));
        }

        [Fact]
        public void StreamUploadsAsyncToTheDocumentsContainer()
        {
            string blobName = Guid.NewGuid() + ".txt";
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes("async text")))
            {
                _cloudHelper.UploadBlobAsync(CloudHelper.AzureContainer.DocumentUploads, stream, blobName).Wait();
            }

            Assert.Equal("async text", Encoding.UTF8.GetString(_cloudHelper.GetByteArrayAsync(CloudHelper.AzureContainer.DocumentUploads, blobName).Result));
        }

        [Fact]
        public void FilesWithoutExtensionOrHiddenAreNotUploaded()
        {
            string noExtension = Guid.NewGuid().ToString();
            string hidden = Guid.NewGuid() + ".txt";

            // Neither upload throws, yet both files are skipped, as the asserts below show: the
            // first local file has no extension and the second carries the Hidden attribute.
            _cloudHelper.UploadBlob(CloudHelper.AzureContainer.Sync, WriteFile("notes", "x"), noExtension);
            string hiddenPath = WriteFile(".hidden.txt", "x");
            File.SetAttributes(hiddenPath, File.GetAttributes(hiddenPath) | FileAttributes.Hidden);
            _cloudHelper.UploadBlob(CloudHelper.AzureContainer.Sync, hiddenPath, hidden);

            Assert.False(_cloudHelper.BlobExists(CloudHelper.AzureContainer.Sync, noExtension));
            Assert.False(_cloudHelper.BlobExists(CloudHelper.AzureContainer.Sync, hidden));
        }

        [Fact]
        public void UserImageGetsA44By44Thumbnail()
        {
            string name = Guid.NewGuid().ToString("N");
            // The source is 120 by 60, so a 44 by 44 result shows the thumbnail gets fixed sides
            // whatever the source's shape.
            using (var bitmap = new Bitmap(120, 60))
            using (var stream = new MemoryStream())
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Navy);
                }
                bitmap.Save(stream, ImageFormat.Png);
                _cloudHelper.UploadBlob(CloudHelper.AzureContainer.UserImages, stream, name + ".png");
            }

            Assert.True(_cloudHelper.BlobExists(CloudHelper.AzureContainer.UserImages, name + ".png"));
            // The thumbnail is stored beside the image, under its name with _44x44 before the
            // extension.
            using (var thumbnail = Image.FromStream(new MemoryStream(_cloudHelper.GetByteArray(CloudHelper.AzureContainer.UserImages, name + "_44x44.png"))))
            {
                Assert.Equal(new Size(44, 44), thumbnail.Size);
            }
        }

        [Fact]
        public void SharedUrlOpensTheBlobAdHocAndByStoredPolicy()
        {
            string blobName = Guid.NewGuid() + ".txt";
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes("shared text")))
            {
                _cloudHelper.UploadBlob(CloudHelper.AzureContainer.DocumentUploads, stream, blobName);
            }
            // The stored policy is put on the documents container; the policy link below can only
            // open the blob if DocumentUploads blobs live there.
            var container = _cloudHelper.GetCloudBlobContainer("documents");
            var permissions = new BlobContainerPermissions();
            permissions.SharedAccessPolicies.Add("readers", new SharedAccessBlobPolicy
            {
                SharedAccessExpiryTime = DateTime.UtcNow.AddHours(1),
                Permissions = SharedAccessBlobPermissions.Read
            });
            container.SetPermissions(permissions);

            // Without a policy name the link carries its own read right; with one it refers to the
            // stored policy through its si parameter.
            string adHocUrl = _cloudHelper.GetSharedUrl(blobName);
            string policyUrl = _cloudHelper.GetSharedUrl(blobName, "readers");

            Assert.Contains("si=readers", policyUrl);
            using (var client = new WebClient())
            {
                Assert.Equal("shared text", client.DownloadString(adHocUrl));
                Assert.Equal("shared text", client.DownloadString(policyUrl));
                // The ad hoc link reads; it does not overwrite the document.
                client.Headers.Add("x-ms-blob-type", "BlockBlob");
                var refused = Assert.Throws<WebException>(() => client.UploadString(adHocUrl, "PUT", "overwritten"));
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)refused.Response).StatusCode);
            }
        }

        [Fact]
        public void EncryptedConnectionStringReachesStorage()
        {
            // TestSettings.Run runs the lambda with the named settings replaced: the connection
            // string stored encrypted and strgConnCryp set to true. The CloudHelper instances are
            // made inside the lambda so that they work under those settings.
            string answer = TestSettings.Run(() =>
            {
                // The .txt suffix gives the file an extension, without which UploadBlob skips it.
                string path = Path.GetTempFileName() + ".txt";
                File.WriteAllText(path, "crypted");
                string blobName = Guid.NewGuid() + ".txt";
                new CloudHelper().UploadBlob(CloudHelper.AzureContainer.Sync, path, blobName);
                return StorageConfiguration.StorageConnectionString + " " + new CloudHelper().BlobExists(CloudHelper.AzureContainer.Sync, blobName);
            }, "azureStorage", CloudSecutityProvider.Encrypt("UseDevelopmentStorage=true"), "strgConnCryp", "true");

            // StorageConnectionString gives back the decrypted text and the blob was found, so the
            // encrypted setting reached storage.
            Assert.Equal("UseDevelopmentStorage=true True", answer);
            // The key is the strgConnKey setting's.
            Assert.NotEqual(CloudSecutityProvider.Encrypt("UseDevelopmentStorage=true"), TestSettings.Run(() => CloudSecutityProvider.Encrypt("UseDevelopmentStorage=true"), "strgConnKey", "OTHERKEY"));
        }

        [Fact]
        public void SecurityProviderRejectsEmptyAndMalformedText()
        {
            // Empty text is refused with ArgumentNullException, the same type as for null.
            Assert.Throws<ArgumentNullException>(() => CloudSecutityProvider.Encrypt(""));
            Assert.Throws<ArgumentNullException>(() => CloudSecutityProvider.Decrypt(null));
            // Text that is not base64 fails as a plain Exception carrying this message;
            // Assert.Throws needs that exact type.
            Assert.Equal("Decription error. Data is not in correct format.", Assert.Throws<Exception>(() => CloudSecutityProvider.Decrypt("not base64!")).Message);
        }
    }
}
