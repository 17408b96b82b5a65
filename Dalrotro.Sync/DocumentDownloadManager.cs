/*
 * Copies stored documents from the DocumentUploads blob container to local folders. Document
 * records come from one of three places: the caller, WebRequestHelper by document id, or
 * WebRequestHelper by session customer and matter code. Each record's DocumentGuid names its blob.
 * Every path first asks CloudHelper whether that blob exists, then fetches its bytes and passes
 * them to SyncUtils.SaveDocument with the record's MatterCode and FullPath. The by-id methods, and
 * the matter-code overload without overwrite, also skip records that SyncUtils.DocumentExists
 * reports as already saved locally.
 */
using Dalrotro.CloudServices;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading.Tasks;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Fetches matter documents from the DocumentUploads blob container and writes them to local folders
    /// through SyncUtils; blobs that do not exist are skipped silently.
    /// </summary>
    public class DocumentDownloadManager
    {

        WebRequestHelper _webRequestHelper;
        CloudHelper _cloudHelper;

        public DocumentDownloadManager()
        {
            _webRequestHelper = new WebRequestHelper();
            _cloudHelper = new CloudHelper();

        }

        /// <summary>
        /// Saves each listed document whose blob exists, with no check for a local copy, so an
        /// existing file at FullPath is passed to SaveDocument again whichever value overwrite has.
        /// An empty list does nothing, and a missing blob skips only that document.
        /// </summary>
        public void DownloadDocuments(List<RemoteDocumentModel> documents, bool overwrite = false)
        {
            foreach (var doc in documents)
            {
                if (!overwrite)
                {
                    if (_cloudHelper.BlobExists(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid))
                    {
                        var bytes = _cloudHelper.GetByteArray(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid);
                        SyncUtils.SaveDocument(doc.MatterCode, doc.FullPath, bytes);
                    }
                }
                else
                {
                    if (_cloudHelper.BlobExists(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid))
                    {
                        var bytes = _cloudHelper.GetByteArray(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid);
                        SyncUtils.SaveDocument(doc.MatterCode, doc.FullPath, bytes);
                    }

                }
            }
        }

        /// <summary>
        /// Skips the download when the document cannot be fetched, the blob is missing or the file
        /// already exists locally under matterCode.
        /// </summary>
        public async Task DownloadDocumentAsync(string matterCode, long documentId)
        {
            // A null record ends the method with no download.
            var document = _webRequestHelper.GetDocument(documentId);

            if (document == null)
                return;

            // The local-copy check uses the matterCode argument, while the save below uses the
            // record's own MatterCode.
            if (_cloudHelper.BlobExists(CloudHelper.AzureContainer.DocumentUploads, document.DocumentGuid) && !SyncUtils.DocumentExists(matterCode, document.FullPath))
            {
                // Awaiting the fetch first means antecedent.Result below reads an already finished
                // task and does not block; a failed fetch throws here, before any save.
                var taskGetDocByteArray = _cloudHelper.GetByteArrayAsync(CloudHelper.AzureContainer.DocumentUploads, document.DocumentGuid);
                await taskGetDocByteArray;
                // The continuation is awaited, so the returned task completes once the file is
                // saved, and an exception from SaveDocument reaches the caller.
                await taskGetDocByteArray.ContinueWith(antecedent =>
                {
                    SyncUtils.SaveDocument(document.MatterCode, document.FullPath, antecedent.Result);
                });
            }
        }

        public void DownloadDocument(string matterCode, long documentId)
        {
            var document = _webRequestHelper.GetDocument(documentId);

            if (document == null)
                return;

            // Records with an empty DocumentName are skipped here, a check that
            // DownloadDocumentAsync does not make.
            if (document.DocumentName == "")
                return;

            if (_cloudHelper.BlobExists(CloudHelper.AzureContainer.DocumentUploads, document.DocumentGuid) && !SyncUtils.DocumentExists(matterCode, document.FullPath))
            {
                var bytes = _cloudHelper.GetByteArray(CloudHelper.AzureContainer.DocumentUploads, document.DocumentGuid);
                SyncUtils.SaveDocument(document.MatterCode, document.FullPath, bytes);
            }
        }

        /// <summary>
        /// Uses whatever SessionManager.CustomerId holds at call time to fetch the matter's
        /// document list. Without overwrite, files already present locally are left alone; with
        /// overwrite, every document whose blob exists is fetched and saved again.
        /// </summary>
        public void DownloadDocuments(string matterCode, bool overwrite = false)
        {
            var documents = _webRequestHelper.GetDocuments(SessionManager.CustomerId, matterCode);

            foreach (var doc in documents)
            {
                if (!overwrite)
                {
                    if (_cloudHelper.BlobExists(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid) && !SyncUtils.DocumentExists(matterCode, doc.FullPath))
                    {
                        var bytes = _cloudHelper.GetByteArray(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid);
                        SyncUtils.SaveDocument(doc.MatterCode, doc.FullPath, bytes);
                    }
                }
                else
                {
                    if (_cloudHelper.BlobExists(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid))
                    {
                        var bytes = _cloudHelper.GetByteArray(CloudHelper.AzureContainer.DocumentUploads, doc.DocumentGuid);
                        SyncUtils.SaveDocument(doc.MatterCode, doc.FullPath, bytes);
                    }
                }
            }
        }
    }
}
