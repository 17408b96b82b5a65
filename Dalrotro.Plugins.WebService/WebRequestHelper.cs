/*
 * Wraps each remote service operation as a method that joins AppConfig.ServiceUrl with a UrlUtils
 * operation name and passes the URL to a shared transport helper. Lookups that need only
 * identifiers put them in the path and issue a GET through WebClient; DataContractJsonSerializer
 * turns the returned bytes into the result. Operations that carry a model POST it as JSON through
 * HttpWebRequest and parse the reply with JavaScriptSerializer. Each call creates its own client
 * or request, so calls share no state and need no order, though AppConfig reads the sandbox
 * setting again on every URL build. Network and HTTP errors are not caught here and reach the
 * caller.
 */
namespace Dalrotro.Plugins.WebService
{
    using Remote.Data;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;

    /// <summary>
    /// Has no fields; every method builds its request from its own arguments and the configuration
    /// alone.
    /// </summary>
    public class WebRequestHelper
    {
        /// <summary>
        /// Determines whether [is valid user] [the specified username].
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="MACAddress">The MAC address.</param>
        /// <returns></returns>
        public RemoteUserModel IsValidUser(string username, string password, string MACAddress)
        {
            // The credentials go in the request body, so that no URL log records the password.
            var url = AppConfig.ServiceUrl + UrlUtils.USER_VALIDATION_WEB_METHOD;
            // Returns whatever RemoteUserModel the service sends back. An HTTP error status raises
            // a WebException from the POST helper instead of returning a value.
            return DoWebRequest<RemoteUserModel>(url, new RemoteUserModel { UserName = username, Password = password, MACId = MACAddress });
        }

        /// <summary>
        /// Searches the clients.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        public List<RemoteClientModel> SearchClients(long customerId, long userId)
        {
            // Numeric ids need no escaping: customerId 12 and userId 3 give ServiceUrl +
            // "SearchClient/12/3".
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.SEARCH_CLIENTS + "/{0}/{1}", customerId, userId);
            return DoWebRequest<List<RemoteClientModel>>(url);
        }

        /// <summary>
        /// Saves the drive path.
        /// </summary>
        /// <param name="model">The model.</param>
        public bool SaveDrivePath(RemoteUserModel model)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.UPDATE_DRIVE_PATH;
            // POSTs the whole model as JSON and returns the boolean the service writes in its
            // reply.
            return DoWebRequest<bool>(url, model);
        }

        public void IsValid(string username, string password)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.USER_VALIDATION_WEB_METHOD;
            // Sends the same validation POST as IsValidUser without a MAC address and discards the
            // returned model, so the caller learns only of failures that throw.
            DoWebRequest<RemoteUserModel>(url, new RemoteUserModel { UserName = username, Password = password });
        }

        /// <summary>
        /// Uploads the document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public bool UploadDocument(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.DOCUMENT_UPLOAD_WEB_METHOD;
            // The whole model becomes one JSON body, so its serialized length must stay within the
            // MaxJsonLength set in DoWebRequest<T>.
            return DoWebRequest<bool>(url, doc);
        }

        public async Task<RemoteUserModel> IsValidUserSyncAsync(RemoteUserModel model)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.USER_VALIDATION_WEB_METHOD;
            // Uses the same endpoint as IsValidUserSync. The caller supplies the full model, so
            // any fields beyond name and password are sent as given.
            return await DoWebRequestAsync<RemoteUserModel>(url, model);
        }

        public RemoteUserModel IsValidUserSync(RemoteUserModel model)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.USER_VALIDATION_WEB_METHOD;
            return DoWebRequest<RemoteUserModel>(url, model);
        }

        /// <summary>
        /// Uploads the document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public bool UploadDocumentForFileSync(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.DOCUMENT_UPLOAD_FILE_SYNC;
            // Blocks the calling thread until the POST completes; UploadDocumentForFileSyncAsync
            // below sends the same request without blocking.
            return DoWebRequest<bool>(url, doc);
        }

        public async Task<bool> UploadDocumentForFileSyncAsync(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.DOCUMENT_UPLOAD_FILE_SYNC;
            return await DoWebRequestAsync<bool>(url, doc);
        }

        public async Task<bool> UploadDocumentForFileSyncFinalAsync(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.DOCUMENT_UPLOAD_FILE_FINAL_SYNC;
            // Posts to UploadDocument1, a different endpoint from the two uploads above, with the
            // same document model shape.
            return await DoWebRequestAsync<bool>(url, doc);
        }

        public async Task<bool> WasTheDocumentAlreadySynced(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.WAS_THE_DOCUMENT_ALREADY_SYNCED;
            // The answer is the JSON boolean in the reply body; the check runs on the service, not
            // locally.
            return await DoWebRequestAsync<bool>(url, doc);
        }

        public async Task<bool> UploadDocumentNewMethod(RemoteDocumentModel doc)
        {
            // The operation name is a literal here rather than a UrlUtils constant, so edits to
            // UrlUtils do not reach this call.
            var url = AppConfig.ServiceUrl + "UploadDocumentAsync";
            return await DoWebRequestAsync<bool>(url, doc);
        }

        public RemoteDocumentModel GetSyncTransactionInfo(string transactionId)
        {
            // The id is escaped to stay one path segment, e.g. "a/b" becomes "a%2Fb". A null id
            // becomes an empty trailing segment, because string.Format renders null as empty.
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.SYNC_TRANSACTION_INFO_WEB_METHOD + "/{0}", EscapeSegment(transactionId));
            return DoWebRequest<RemoteDocumentModel>(url);
        }

        public List<DocumentTransactionModel> GetUnSyncedDocuments(long userId)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_UN_SYNCED_DOCUMENTS_WEB_METHOD + "/{0}", userId);
            // The path carries only the user id, e.g. userId 8 gives "GetUnSyncedDocuments/8".
            return DoWebRequest<List<DocumentTransactionModel>>(url);
        }

        /// <summary>
        /// Deletes the document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public bool DeleteDocument(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.DELETE_DOCUMENT;
            return DoWebRequest<bool>(url, doc);
        }

        /// <summary>
        /// Renames the document.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public bool RenameDocument(RemoteDocumentModel doc)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.RENAME_DOCUMENT);
            // string.Format gets no arguments here and only returns the concatenated URL. A brace
            // in the configured base URL would make it throw FormatException.
            return DoWebRequest<bool>(url, doc);
        }

        public async Task<bool> RenameDocumentAsync(RemoteDocumentModel doc)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.RENAME_DOCUMENT);
            return await DoWebRequestAsync<bool>(url, doc);
        }

        /// <summary>
        /// Creates the folder.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public bool CreateFolder(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.CREATE_FOLDER;
            return DoWebRequest<bool>(url, doc);
        }

        public async Task<bool> CreateFolderAsync(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.CREATE_FOLDER;
            // Same request as CreateFolder, but it awaits the POST instead of blocking.
            return await DoWebRequestAsync<bool>(url, doc);
        }

        /// <summary>
        /// Creates a directory
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public async Task<bool> CreateDirectoryAsync(RemoteDirectoryModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.CREATE_DIRECTORY;
            // The only method taking a RemoteDirectoryModel. The POST helper accepts any object,
            // so this model's properties decide the JSON field names sent.
            return await DoWebRequestAsync<bool>(url, doc);
        }

        /// <summary>
        /// Renames the folder.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <returns></returns>
        public bool RenameFolder(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.RENAME_FOLDER;
            return DoWebRequest<bool>(url, doc);
        }

        public async Task<bool> RenameFolderAsync(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.RENAME_FOLDER;
            // Same request as RenameFolder, but it awaits the POST instead of blocking.
            return await DoWebRequestAsync<bool>(url, doc);
        }

        /// <summary>
        /// Deletes the folder.
        /// </summary>
        /// <param name="doc">The document.</param>
        public bool DeleteFolder(RemoteDocumentModel doc)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.DELETE_FOLDER;
            return DoWebRequest<bool>(url, doc);
        }

        /// <summary>
        /// Gets the client related matters.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="customerId">The customer id.</param>
        /// <returns></returns>
        public List<RemoteMatterModel> GetClientRelatedMatters(int clientId, int customerId)
        {
            // The path puts customerId before clientId, the reverse of the parameter order:
            // clientId 4 and customerId 9 give "SearchMatter/9/4".
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_CLIENT_WISE_MATTERS + "/{0}/{1}", customerId, clientId);
            return DoWebRequest<List<RemoteMatterModel>>(url);
        }


        /// <summary>
        /// Searches the matters.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="searchText">The search text.</param>
        public List<RemoteMatterModel> SearchMatters(long customerId, long userId, string searchText)
        {
            // The search text is escaped to stay one segment: "smith & co" becomes
            // "smith%20%26%20co". A null text leaves an empty trailing segment after the user id.
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.MATTER_SEARCH_WEB_METHOD + "/{0}/{1}/{2}", customerId, userId, EscapeSegment(searchText));
            return DoWebRequest<List<RemoteMatterModel>>(url);
        }

        /// <summary>
        /// Searches the matters by document name.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="searchText">The search text.</param>
        public List<RemoteMatterModel> SearchMattersByDocumentName(long customerId, long userId, string searchText)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.MATTER_SEARCH_BY_DOCUMENT_NAME_WEB_METHOD + "/{0}/{1}/{2}", customerId, userId, EscapeSegment(searchText));
            // Same URL shape and escaping as SearchMatters, under a different operation name.
            return DoWebRequest<List<RemoteMatterModel>>(url);
        }

        /// <summary>
        /// Gets all documents.
        /// </summary>
        public async Task<List<RemoteMatterModel>> GetAllDocuments(int customerId, int clientId, int matterId, int userId)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_ALL_DOCUMETS + "/{0}/{1}/{2}/{3}", customerId, clientId, matterId, userId);
            // Goes through DownloadPage rather than DoWebRequestAsync<T>, so the reply is parsed
            // as a matter list without the empty-body check.
            return await DownloadPage(url);
        }


        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        public RemoteDocumentModel GetDocument(long documentId)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_DOCUMENT + "/{0}", documentId);
            // An empty reply body yields null, the default for this class type, rather than an
            // exception.
            return DoWebRequest<RemoteDocumentModel>(url);
        }

        /// <summary>
        /// Searches for recent documents.
        /// </summary>
        public List<RemoteDocumentModel> SearchForRecentDocuments(int userId,int customerId)
        {
            // The path order is userId then customerId, matching the parameter order.
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.SEARCH_FOR_UPLOADED_DOCUMENT + "/{0}/{1}", userId,customerId);
            return DoWebRequest<List<RemoteDocumentModel>>(url);
        }

        /// <summary>
        /// Gets the documents.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="matterCode">The matter code.</param>
        /// <returns></returns>
        public List<RemoteDocumentModel> GetDocuments(long customerId, string matterCode)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_DOCUMENTS_BY_MATTER_CODE + "/{0}/{1}", customerId, EscapeSegment(matterCode));
            // The matter code is escaped, so a code containing / or spaces stays a single path
            // segment.
            return DoWebRequest<List<RemoteDocumentModel>>(url);
        }

        /// <summary>
        /// Gets the documents asynchronously
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="matterCode"></param>
        /// <returns></returns>
        public async Task<List<RemoteDocumentModel>> GetDocumentsAsync(long customerId, string matterCode)
        {
            var url = AppConfig.ServiceUrl + UrlUtils.GET_DOCUMENTS_BY_MATTER_CODE_POST_REQUEST;
            // Convert.ToInt32 throws OverflowException for a customerId outside the int range,
            // before any request is sent. The matter code travels in the body, so it needs no
            // escaping here.
            RemoteMatterModel model = new RemoteMatterModel
            {
                CustomerId = Convert.ToInt32(customerId),
                MatterCode = matterCode,
            };

            return await DoWebRequestAsync<List<RemoteDocumentModel>>(url, model);
        }

        public async Task<List<RemoteDocumentModel>> GetDocumentsByModelAsync(int customerId, string matterCode)
        {
            // Posts to the GetDocumentsAsync endpoint, which differs from the
            // GetDocumentsPostRequest endpoint used by GetDocumentsAsync above despite the
            // matching names.
            string url = AppConfig.ServiceUrl + UrlUtils.GET_DOCUMENTS_BY_MATTER_CODE_ASYNC;
            RemoteMatterModel model = new RemoteMatterModel
            {

                CustomerId = customerId,
                MatterCode = matterCode
            };

            return await DoWebRequestAsync<List<RemoteDocumentModel>>(url, model);
        }

        public int GetDocumentCount(long customerId, string matterCode)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_DOCUMENT_COUNT_BY_MATTER_CODE + "/{0}/{1}", customerId, EscapeSegment(matterCode));
            // The reply is read as an int. An empty body returns default(int), which is 0, the
            // same value a matter with no documents would give.
            return DoWebRequest<int>(url);
        }

        /// <summary>
        /// Saves the sync error.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public bool SaveSyncError(RemoteErrorModel model)
        {
            string url = AppConfig.ServiceUrl + UrlUtils.SAVE_SYNC_ERROR;
            // The error model is sent as JSON; the boolean reply reports the service's result.
            return DoWebRequest<bool>(url, model);
        }

        /// <summary>
        /// Gets the sync errors.
        /// </summary>
        public List<RemoteErrorModel> GetSyncErrors(int userId, int customerId)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_SYNC_ERRORS + "/{0}/{1}", userId, customerId);
            // The path order is userId then customerId, e.g. 2 and 5 give "GetSyncErrors/2/5".
            return DoWebRequest<List<RemoteErrorModel>>(url);
        }

        /// <summary>
        /// Downloads the page.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns></returns>
        public async Task<List<RemoteMatterModel>> DownloadPage(string url)
        {
            List<RemoteMatterModel> list = new List<RemoteMatterModel>();
            using (WebClient wc = new WebClient())
            {
                // The whole body is downloaded into memory and wrapped in a MemoryStream at
                // position 0. The await sits inside the using block, so the WebClient is disposed
                // only after the download finishes.
                Stream stream = new MemoryStream(await wc.DownloadDataTaskAsync(url));
                // No empty-body check precedes this, unlike DoWebRequest<T>; the bytes go straight
                // to the serializer.
                list = ConvertToType<List<RemoteMatterModel>>(stream);
            }
            return list;
        }

        /// <summary>
        /// Gets the version information.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns></returns>
        public VersionModel GetVersionInfo(int word)
        {
            // The integer argument is written into the path unchanged, e.g. 1 gives
            // "GetLatestVersionInfo/1".
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_LATEST_VERSION_INFO + "/{0}", word);
            return DoWebRequest<VersionModel>(url);
        }

        /// <summary>
        /// Updates the recent files.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public bool UpdateRecentFiles(RemoteUserModel model)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.REMOVE_DOCUMENT_ENTRY_FROM_TABLE);
            // Posts the user model to the RemoveDocumentEntry endpoint and returns its boolean
            // reply.
            return DoWebRequest<bool>(url, model);
        }

        /// <summary>
        /// Syncs the document.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public bool SyncDocument(RemoteDocumentModel model)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.SYNC_DOCUMENT);
            return DoWebRequest<bool>(url, model);
        }

        /// <summary>
        /// Removes the sync error.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public bool RemoveSyncError(RemoteDocumentModel model)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.REMOVE_SYNC_ERROR);
            return DoWebRequest<bool>(url, model);
        }

        /// <summary>
        /// Gets the folders.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="caseId">The case identifier.</param>
        /// <returns></returns>
        public List<RemoteFolderModel> GetFolders(long customerId, long caseId)
        {
            // Only caseId goes into the path; customerId plays no part in the request.
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_FOLDERS_WEB_METHOD + "/{0}", caseId);
            return DoWebRequest<List<RemoteFolderModel>>(url);
        }

        public async Task<List<RemoteFolderModel>> GetFoldersAsync(long customerId, long caseId)
        {
            string url = string.Format(AppConfig.ServiceUrl + UrlUtils.GET_FOLDERS_WEB_METHOD + "/{0}", caseId);
            // Same URL as GetFolders, fetched with the awaitable GET helper instead of the
            // blocking one.
            return await DoWebRequestAsync<List<RemoteFolderModel>>(url);
        }

        private static string EscapeSegment(string value)
        {
            // Null passes through as null, because Uri.EscapeDataString throws on null and
            // string.Format renders null as an empty segment. Other values are percent-encoded
            // outside the unreserved set, e.g. "A/B 1" becomes "A%2FB%201".
            return value == null ? null : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Converts to type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        private T ConvertToType<T>(System.IO.Stream stream)
        {
            // A new serializer is built for typeof(T) on each call. ReadObject starts at the
            // stream's current position, which every caller leaves at 0, and throws on malformed
            // JSON.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            return (T)serializer.ReadObject(stream);
        }

        /// <summary>
        /// Does the web request.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serviceUrl">The service URL.</param>
        /// <returns></returns>
        public T DoWebRequest<T>(string serviceUrl)
        {
            Stream stream = this.DoWebRequest(serviceUrl);
            // Stream.Length needs a seekable stream, which the MemoryStream from
            // DoWebRequest(string) provides. An empty body gives default(T), e.g. null for a list
            // or false for bool.
            if (stream != null && stream.Length != 0)
            {
                return this.ConvertToType<T>(stream);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Does the web request asynchronously
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serviceUrl"></param>
        /// <returns></returns>
        public async Task<T> DoWebRequestAsync<T>(string serviceUrl)
        {
            Stream stream = await DoWebRequestAsync(serviceUrl);
            // Same empty-body rule as the blocking overload, applied after the awaited download.
            if (stream != null && stream.Length != 0)
            {
                return this.ConvertToType<T>(stream);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Does the web request.
        /// </summary>
        /// <param name="requestUrl">The request URL.</param>
        /// <returns></returns>
        public Stream DoWebRequest(string requestUrl)
        {
            Stream s;
            using (WebClient client = new WebClient())
            {
                try
                {
                    // DownloadData reads the full body into a byte array, so the WebClient can be
                    // disposed while the caller still holds the data. A non-success status raises
                    // WebException here, and the catch passes it on unchanged.
                    s = new MemoryStream(client.DownloadData(requestUrl));
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return s;
        }

        /// <summary>
        /// Does the web request.
        /// </summary>
        /// <param name="requestUrl">The request URL.</param>
        /// <returns></returns>
        public async Task<Stream> DoWebRequestAsync(string requestUrl)
        {
            using (WebClient client = new WebClient())
            {
                // The await stays inside the using block, so the WebClient is not disposed before
                // the download completes.
                return new MemoryStream(await client.DownloadDataTaskAsync(requestUrl));
            }
        }

        /// <summary>
        /// Does the web request.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serviceUrl">The service URL.</param>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public T DoWebRequest<T>(string serviceUrl, object model)
        {
            // new Uri throws UriFormatException for a malformed URL before any connection is
            // opened.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(serviceUrl));
            request.Accept = "application/JSON";
            request.ContentType = "application/JSON";
            request.Method = "POST";
            // The request stream is opened before the model check, so a null model still sends a
            // POST with an empty body.
            Stream stream = request.GetRequestStream();

            if (model != null)
            {
                // MaxJsonLength caps the length of the serialized string; a model whose JSON is
                // longer makes Serialize throw.
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer() { MaxJsonLength = 86753090 };
                string jsonString = jsonSerializer.Serialize(model);
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] byteBuffer = encoding.GetBytes(jsonString);
                stream.Write(byteBuffer, 0, byteBuffer.Length);
            }
            // Closing the stream completes the body. GetResponse then sends the request and waits,
            // and an HTTP error status surfaces there as a WebException.
            stream.Close();
            StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
            string content = reader.ReadToEnd();
            reader.Close();
            // Replies to POSTs are parsed with JavaScriptSerializer, while GET replies use
            // DataContractJsonSerializer, so models must suit both. This instance keeps the
            // default MaxJsonLength, lower than the one set for the request body.
            var serializer = new JavaScriptSerializer();
            return (serializer.Deserialize<T>(content));
        }

        /// <summary>
        /// Does the web request.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serviceUrl">The service URL.</param>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public async Task<T> DoWebRequestAsync<T>(string serviceUrl, object model)
        {
            var http = (HttpWebRequest)WebRequest.Create(new Uri(serviceUrl));
            http.Accept = "application/JSON";
            http.ContentType = "application/JSON";
            http.Method = "POST";
            // Only obtaining the request stream and the response is awaited; writing the body and
            // ReadToEnd on the reply still run synchronously.
            Stream stream = await http.GetRequestStreamAsync();

            if (model != null)
            {
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer() { MaxJsonLength = 86753090 };
                string jsonString = jsonSerializer.Serialize(model);
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] byteBuffer = encoding.GetBytes(jsonString);
                stream.Write(byteBuffer, 0, byteBuffer.Length);
            }
            stream.Close();
            // As in the blocking overload, an HTTP error status surfaces as a WebException, here
            // from the awaited GetResponseAsync.
            var reader = new StreamReader((await http.GetResponseAsync()).GetResponseStream());
            string content = reader.ReadToEnd();
            reader.Close();
            var serializer = new JavaScriptSerializer();
            return (serializer.Deserialize<T>(content));
        }
    }
}
