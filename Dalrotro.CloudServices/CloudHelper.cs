/*
 * Wraps Azure Blob Storage for the rest of the program. It parses the account from
 * StorageConfiguration.StorageConnectionString and maps an AzureContainer value to a container
 * name through GetContainerName. It then uploads, downloads, deletes, checks or links a single
 * blob. Most container lookups go through GetCloudBlobContainer, which also creates a missing
 * container. BlobExists, GetBlobReference and GetSharedUrl instead build references without
 * creating anything. Uploads to UserImages also pass the same stream through GetResizedImageStream
 * and ResizeWithCropping, storing a 44x44 thumbnail beside the original. No state is kept between
 * calls, so account, client and container references are rebuilt each time they are needed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using System.Drawing.Drawing2D;

namespace Dalrotro.CloudServices
{
    public class CloudHelper
    {
        /// <summary>
        /// Sizes GetResizedImageStream can produce; anything other than _60X60 gives 44x44.
        /// </summary>
        private enum ImageDimension
        {
            _60X60, _44X44
        }
        public string MyProperty { get; set; }

        /// <summary>
        /// Each value maps to a lowercase container name in GetContainerName, and the names differ
        /// from the enum: DocumentUploads, for example, is stored in "documents".
        /// </summary>
        public enum AzureContainer
        {
            CustomerLogos, UserImages, DocumentUploads, Temp, Attachments, UserProfile, Invoices, Sync
        }

        /// <summary>
        /// Builds a fresh client from the parsed account and calls CreateIfNotExists, which sends a
        /// request to the service on every call. Errors such as an unparsable connection string or
        /// an invalid container name reach the caller.
        /// </summary>
        public CloudBlobContainer GetCloudBlobContainer(string containerName)
        {
            try
            {
                var client = GetCloudStorageAccount().CreateCloudBlobClient();
                var container = client.GetContainerReference(containerName);
                container.CreateIfNotExists();
                return container;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lets callers in this class avoid raw names; a value outside the enum resolves to an
        /// empty name.
        /// </summary>
        public CloudBlobContainer GetCloudBlobContainer(AzureContainer azureContainer)
        {
            var containerName = GetContainerName(azureContainer);
            return GetCloudBlobContainer(containerName);
        }

        public CloudStorageAccount GetCloudStorageAccount()
        {
            return CloudStorageAccount.Parse(StorageConfiguration.StorageConnectionString);
        }

        /// <summary>
        /// Uploads a local file under fileName. A path without an extension, a path that cannot be
        /// found, and hidden or temporary files are all skipped without an error.
        /// </summary>
        public void UploadBlob(AzureContainer azureContainer, string filePath, string fileName)
        {
            string extension = Path.GetExtension(filePath);
            // Path.GetExtension returns an empty string for names such as "README" or "folder/",
            // so those are never uploaded.
            if(extension == "")
            {
                return;
            }
            FileInfo fileInfo = new FileInfo(filePath);
            // (FileAttributes)(-1) is what FileInfo reports for a path that does not exist, so the
            // check below also filters out missing files before any read is tried.
            FileAttributes attributes = fileInfo.Attributes;
            // Temporary and hidden files are skipped.
            if (attributes == (FileAttributes)(-1) || attributes.HasFlag(FileAttributes.Temporary) || attributes.HasFlag(FileAttributes.Hidden))
            {
                return;
            }
            try
            {
                // Reading the whole file into memory gives the upload a seekable stream that the
                // UserImages thumbnail step can rewind; memory use grows with file size.
                using (var stream = new MemoryStream(File.ReadAllBytes(filePath)))
                {
                    UploadBlob(azureContainer, stream, fileName);
                }
            }
            catch (Exception)
            {
                // Any read or upload failure ends here without a trace, so with a void return the
                // caller cannot tell whether the file was stored.
                return;
            }
        }

        /// <summary>
        /// Applies the same filtering as UploadBlob but is declared async void. It returns to its
        /// caller at the first incomplete await, and the caller can neither wait for the upload nor
        /// learn whether it succeeded.
        /// </summary>
        public async void UploadBlobAsync(AzureContainer azureContainer, string filePath, string fileName)
        {
            string extension = Path.GetExtension(filePath);
            if (extension == "")
            {
                return;
            }
            FileInfo fileInfo = new FileInfo(filePath);
            FileAttributes attributes = fileInfo.Attributes;
            if (attributes == (FileAttributes)(-1) || attributes.HasFlag(FileAttributes.Temporary) || attributes.HasFlag(FileAttributes.Hidden))
            {
                return;
            }
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(filePath)))
                {
                    // Binds to the Stream overload, which returns a Task; the using block keeps
                    // the MemoryStream alive until that Task completes.
                    await UploadBlobAsync(azureContainer, stream, fileName);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Only CustomerLogos and UserImages rewind the stream before uploading. The other
        /// containers upload from the stream's current position, so a MemoryStream that was just
        /// written must be reset to 0 by the caller, or the blob gets no content.
        /// </summary>
        public void UploadBlob(AzureContainer azureContainer, Stream stream, string fileName)
        {
            var container = GetCloudBlobContainer(azureContainer);
            var azureBlob = container.GetBlockBlobReference(fileName);
            switch (azureContainer)
            {
                case AzureContainer.CustomerLogos:
                    stream.Seek(0, SeekOrigin.Begin);
                    azureBlob.UploadFromStream(stream);
                    break;
                case AzureContainer.UserImages:
                    stream.Seek(0, SeekOrigin.Begin);
                    azureBlob.UploadFromStream(stream);
                    break;
                case AzureContainer.DocumentUploads:
                case AzureContainer.Temp:
                case AzureContainer.Attachments:
                case AzureContainer.UserProfile:
                case AzureContainer.Invoices:
                case AzureContainer.Sync:
                    azureBlob.UploadFromStream(stream);
                    break;
            }
            // The thumbnail is built from the same stream, rewound after the upload has read it.
            if (azureContainer == AzureContainer.UserImages)
                UploadResizedProfilePic(stream, fileName);
        }

        /// <summary>
        /// Mirrors the Stream overload of UploadBlob with the same per-container rewinding. The
        /// UserImages thumbnail is still uploaded synchronously, once the main upload has been
        /// awaited.
        /// </summary>
        public async Task UploadBlobAsync(AzureContainer azureContainer, Stream stream, string fileName)
        {
            var container = GetCloudBlobContainer(azureContainer);
            var azureBlob = container.GetBlockBlobReference(fileName);
            switch (azureContainer)
            {
                case AzureContainer.CustomerLogos:
                    stream.Seek(0, SeekOrigin.Begin);
                    await azureBlob.UploadFromStreamAsync(stream);
                    break;
                case AzureContainer.UserImages:
                    stream.Seek(0, SeekOrigin.Begin);
                    await azureBlob.UploadFromStreamAsync(stream);
                    break;
                case AzureContainer.DocumentUploads:
                case AzureContainer.Temp:
                case AzureContainer.Attachments:
                case AzureContainer.UserProfile:
                case AzureContainer.Invoices:
                case AzureContainer.Sync:
                    await azureBlob.UploadFromStreamAsync(stream);
                    break;
            }
            if (azureContainer == AzureContainer.UserImages)
                UploadResizedProfilePic(stream, fileName);
        }

        /// <summary>
        /// Names the copy by inserting "_44x44" before the extension: "photo.png" becomes
        /// "photo_44x44.png", and "photo" becomes "photo_44x44".
        /// </summary>
        public void UploadResizedProfilePic(Stream stream, string fileName)
        {
            var container = GetCloudBlobContainer(AzureContainer.UserImages);
            string resizedBlobName = Path.GetFileNameWithoutExtension(fileName) + "_44x44" + Path.GetExtension(fileName);
            var resizedAzureblob = container.GetBlockBlobReference(resizedBlobName);
            // Decoding must start at byte 0, so the stream passed in has to support seeking.
            stream.Seek(0, SeekOrigin.Begin);
            // The resized stream is created and owned here, and it is disposed after its upload.
            using (Stream resizedImageStream = GetResizedImageStream(stream, ImageDimension._44X44))
            {
                resizedImageStream.Seek(0, SeekOrigin.Begin);
                resizedAzureblob.UploadFromStream(resizedImageStream);
            }
        }

        /// <summary>
        /// Decodes the input with System.Drawing, crops and scales it, and re-encodes it into a new
        /// MemoryStream. Image.FromStream throws when the bytes are not a readable image. The
        /// caller receives the stream rewound to 0 and must dispose it.
        /// </summary>
        private Stream GetResizedImageStream(Stream inputStream, ImageDimension dimension)
        {
            Stream destinationStream = new MemoryStream();
            using (Image image = Image.FromStream(inputStream))
            {
                // Keeping RawFormat stores a PNG as a PNG, so the extension
                // UploadResizedProfilePic copies from fileName still matches the thumbnail's
                // content.
                System.Drawing.Imaging.ImageFormat format = image.RawFormat;
                using (Bitmap resizedImage = dimension == ImageDimension._60X60 ? ResizeWithCropping(image, 60, 60) : ResizeWithCropping(image, 44, 44))
                {
                    resizedImage.Save(destinationStream, format);
                }
            }
            destinationStream.Seek(0, SeekOrigin.Begin);
            return destinationStream;
        }

        /// <summary>
        /// Scales the image to cover the whole target box and centres it, letting the overflow fall
        /// outside the canvas. For a 200x100 image into 44x44, widthRatio is 0.22 and heightRatio
        /// is 0.44, so ratio is 0.44. The drawn size is then 88x44, and destinationX is (44 - 88) /
        /// 2 = -22, clipping 22 pixels from each side.
        /// </summary>
        private static Bitmap ResizeWithCropping(Image image, int width, int height)
        {
            int imageWidth = image.Width;
            int imageHeight = image.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destinationX = 0;
            int destinationY = 0;
            float ratio = 0.0F;
            float widthRatio = 0.0F;
            float heightRatio = 0.0F;
            widthRatio = (float)width / imageWidth;
            heightRatio = (float)height / imageHeight;
            // A tall image has the smaller height ratio, so the width ratio fills the box and a
            // negative destinationY splits the vertical overflow. Equal ratios, as for a square
            // image, take the else branch with an offset of 0.
            if (heightRatio < widthRatio)
            {
                ratio = widthRatio;
                destinationY = (int)((height - (imageHeight * ratio)) / 2);
            }
            else
            {
                ratio = heightRatio;
                destinationX = (int)((width - (imageWidth * ratio)) / 2);
            }
            int destinationWidth = (int)(imageWidth * ratio);
            int destinationHeight = (int)(imageHeight * ratio);
            // The canvas is exactly the target size. sourceX and sourceY stay 0, so the whole
            // source is always drawn and cropping happens only by clipping at the canvas edges.
            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (var g = Graphics.FromImage(bitmap))
            {
                // The white fill shows only where the scaled image does not reach the canvas edge.
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(image, new Rectangle(destinationX, destinationY, destinationWidth, destinationHeight), new Rectangle(sourceX, sourceY, imageWidth, imageHeight), GraphicsUnit.Pixel);
            }
            // MakeTransparent turns every pure-white pixel transparent, both the fill and any
            // white pixels of the picture itself.
            bitmap.MakeTransparent(Color.White);
            return bitmap;
        }

        /// <summary>
        /// A missing blob is not an error. A missing container is created by GetCloudBlobContainer
        /// before the delete runs.
        /// </summary>
        public void DeleteBlob(AzureContainer azureContainer, string fileName)
        {
            var container = GetCloudBlobContainer(azureContainer);
            var file = container.GetBlockBlobReference(fileName);
            file.DeleteIfExists();
        }

        /// <summary>
        /// Returns the blob's plain URI, which carries no SAS token. An empty or null name returns
        /// "" before the container is looked up or created.
        /// </summary>
        public string GetFilePath(AzureContainer azureContainer, string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return "";
            var container = GetCloudBlobContainer(azureContainer);
            var file = container.GetBlockBlobReference(fileName);
            return file.Uri.ToString();
        }

        /// <summary>
        /// Builds references directly rather than through GetCloudBlobContainer, so a check never
        /// creates the container. An empty or null name returns false without any request.
        /// </summary>
        public bool BlobExists(AzureContainer azureContainer, string blobName)
        {
            if (string.IsNullOrEmpty(blobName)) return false;
            var containerName = GetContainerName(azureContainer);
            var bc = GetCloudStorageAccount().CreateCloudBlobClient().GetContainerReference(containerName).GetBlockBlobReference(blobName);
            return bc.Exists();
        }

        /// <summary>
        /// GetBlobReferenceFromServer sends a request to read the blob's type and properties, so a
        /// missing blob fails here rather than at download. The container is not created.
        /// </summary>
        public ICloudBlob GetBlobReference(AzureContainer azureContainer, string fileName)
        {
            var bc = GetCloudStorageAccount()
                    .CreateCloudBlobClient();
            var containerName = GetContainerName(azureContainer);
            return bc.GetContainerReference(containerName).GetBlobReferenceFromServer(fileName);
        }

        public byte[] GetByteArray(AzureContainer azureContainer, string fileName)
        {
            var blob = GetBlobReference(azureContainer, fileName);
            return GetByteArray(blob);
        }

        public async Task<byte[]> GetByteArrayAsync(AzureContainer azureContainer, string fileName)
        {
            var blob = GetBlobReference(azureContainer, fileName);
            return await GetByteArrayAsync(blob);
        }

        /// <summary>
        /// Buffers the entire blob in a MemoryStream and copies it out with ToArray, so at the peak
        /// roughly twice the blob's size is held in memory.
        /// </summary>
        public byte[] GetByteArray(ICloudBlob blob)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                blob.DownloadToStream(memoryStream);
                return memoryStream.ToArray();
            }
        }

        public async Task<byte[]> GetByteArrayAsync(ICloudBlob blob)
        {
            using (var memoryStream = new MemoryStream())
            {
                await blob.DownloadToStreamAsync(memoryStream);
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Blob container names must be lowercase, hence the lowercase literals. A value outside
        /// the enum, such as (AzureContainer)99, falls to default and yields an empty string.
        /// </summary>
        private string GetContainerName(AzureContainer azureContainer)
        {
            string containerName = "";
            switch (azureContainer)
            {
                case AzureContainer.CustomerLogos:
                    containerName = "customerlogos";
                    break;
                case AzureContainer.UserImages:
                    containerName = "userimages";
                    break;
                case AzureContainer.DocumentUploads:
                    containerName = "documents";
                    break;
                case AzureContainer.Temp:
                    containerName = "temp";
                    break;
                case AzureContainer.Attachments:
                    containerName = "attachments";
                    break;
                case AzureContainer.UserProfile:
                    containerName = "userprofile";
                    break;
                case AzureContainer.Invoices:
                    containerName = "invoices";
                    break;
                case AzureContainer.Sync:
                    containerName = "sync";
                    break;
                default:
                    break;
            }
            return containerName;

        }

        /// <summary>
        /// Issues a link for the documents container: ad hoc, or by the stored policy named.
        /// </summary>
        public string GetSharedUrl(string blobName, string policyName = null)
        {
            // A bare reference is used, so the documents container is neither checked nor created.
            string containerName = GetContainerName(AzureContainer.DocumentUploads);
            var bc = GetCloudStorageAccount().CreateCloudBlobClient();
            CloudBlobContainer container = bc.GetContainerReference(containerName);
            return GetBlobSasUri(container, blobName, policyName);
        }

        /// <summary>
        /// Appends a SAS token to the blob's URI. The token is signed locally with the account key
        /// from the connection string, so no request is made.
        /// </summary>
        public string GetBlobSasUri(CloudBlobContainer container, string blobName, string policyName = null)
        {
            string sasBlobToken;

            // Get a reference to a blob within the container.
            // Note that the blob may not exist yet, but a SAS can still be created for it.
            CloudBlockBlob blob = container.GetBlockBlobReference(blobName);

            // Only a null policyName selects the ad hoc branch, and any other name, even an empty
            // one, is treated as a stored policy. The ad hoc token grants only Read and expires
            // one hour after it is generated. With a stored policy, permissions and expiry come
            // from the container's policy of that name.
            if (policyName == null)
            {
                // Create a new access policy and define its constraints.
                // Note that the SharedAccessBlobPolicy class is used both to define the parameters of an ad-hoc SAS, and
                // to construct a shared access policy that is saved to the container's shared access policies.
                SharedAccessBlobPolicy adHocSAS = new SharedAccessBlobPolicy()
                {
                    // When the start time for the SAS is omitted, the start time is assumed to be the time when the storage service receives the request.
                    // Omitting the start time for a SAS that is effective immediately helps to avoid clock-skew issues.
                    SharedAccessExpiryTime = DateTime.UtcNow.AddHours(1),
                    Permissions = SharedAccessBlobPermissions.Read
                };

                // Generate the shared access signature on the blob, setting the constraints directly on the signature.
                sasBlobToken = blob.GetSharedAccessSignature(adHocSAS);

                // Console output is informational and does not affect the returned link.
                Console.WriteLine("SAS for blob (ad hoc) created.");
                Console.WriteLine();
            }
            else
            {
                // Generate the shared access signature on the blob. In this case, all of the constraints for the
                // shared access signature are specified on the container's stored access policy.
                sasBlobToken = blob.GetSharedAccessSignature(null, policyName);

                Console.WriteLine("SAS for blob (stored access policy) created.");
                Console.WriteLine();
            }

            // Return the URI string for the blob, including the SAS token.
            return blob.Uri + sasBlobToken;
        }
    }
}
