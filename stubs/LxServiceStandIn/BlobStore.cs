namespace LxServiceStandIn
{
    using Dalrotro.Remote.Data;
    using Microsoft.WindowsAzure.Storage;
    using Microsoft.WindowsAzure.Storage.Blob;
    using Microsoft.WindowsAzure.Storage.RetryPolicies;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Stand-in for the firm's document web service and its hub: the blob side, in Azurite
    /// (UseDevelopmentStorage=true). Clients download from "documents" and upload to "sync";
    /// Publish stands for the server's processing of uploads. Failures are logged once and
    /// otherwise ignored.
    /// </summary>
    public class BlobStore
    {
        private readonly CloudBlobContainer _documents;

        private readonly CloudBlobContainer _sync;

        private bool _warned;

        public BlobStore()
        {
            var client = CloudStorageAccount.Parse("UseDevelopmentStorage=true").CreateCloudBlobClient();
            client.DefaultRequestOptions = new BlobRequestOptions { RetryPolicy = new NoRetry(), MaximumExecutionTime = TimeSpan.FromSeconds(10) };
            _documents = client.GetContainerReference("documents");
            _sync = client.GetContainerReference("sync");
            Try(() => _documents.CreateIfNotExists());
        }

        /// <summary>
        /// Writes text into "documents" under the blob name guid.
        /// </summary>
        public void Seed(string guid, string content)
        {
            Try(() => _documents.GetBlockBlobReference(guid).UploadText(content));
        }

        /// <summary>
        /// Copies each document's blob from "sync" to "documents" when only "sync" has it.
        /// </summary>
        public void Publish(IEnumerable<RemoteDocumentModel> documents)
        {
            foreach (var document in documents)
            {
                if (string.IsNullOrEmpty(document.DocumentGuid))
                {
                    continue;
                }
                var source = _sync.GetBlockBlobReference(document.DocumentGuid);
                var target = _documents.GetBlockBlobReference(document.DocumentGuid);
                Try(() =>
                {
                    if (!target.Exists() && source.Exists())
                    {
                        using (var stream = new MemoryStream())
                        {
                            source.DownloadToStream(stream);
                            stream.Position = 0;
                            target.UploadFromStream(stream);
                        }
                    }
                });
            }
        }

        private void Try(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (!_warned)
                {
                    _warned = true;
                    Console.WriteLine("Azurite (127.0.0.1:10000) not reachable, blob content left alone: " + e.Message);
                }
            }
        }
    }
}
