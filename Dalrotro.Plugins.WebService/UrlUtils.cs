/*
 * Holds the service operation names that WebRequestHelper appends to AppConfig.ServiceUrl to build
 * each request URL. GET lookups add slash-separated path segments after the name, while POST
 * operations use the name alone and send their data as a JSON body.
 */
namespace Dalrotro.Plugins.WebService
{
    /// <summary>
    /// Url utils class contains the web method names 
    /// </summary>
    public static class UrlUtils
    {
        /// <summary>
        /// Shared by IsValidUser, IsValid, IsValidUserSync and IsValidUserSyncAsync; all four POST
        /// a RemoteUserModel to this one endpoint.
        /// </summary>
        public const string USER_VALIDATION_WEB_METHOD = "IsValidUserForSync";

        public const string MATTER_SEARCH_WEB_METHOD = "SearchMatters";

        public const string MATTER_SEARCH_BY_DOCUMENT_NAME_WEB_METHOD = "SearchMattersByDocumentName";

        public const string DOCUMENT_UPLOAD_WEB_METHOD = "UploadFile";

        public const string GET_FOLDERS_WEB_METHOD = "GetFoldersByCaseId";

        public const string GET_LATEST_VERSION_INFO = "GetLatestVersionInfo";

        public const string DELETE_DOCUMENT = "DeleteDocument";

        public const string RENAME_DOCUMENT = "RenameDocument";

        public const string CREATE_FOLDER = "CreateFolder";

        public const string CREATE_DIRECTORY = "CreateDirectory";

        public const string RENAME_FOLDER = "RenameFolder";

        public const string DELETE_FOLDER = "DeleteFolder";

        public const string GET_ALL_DOCUMETS = "GetAllDocuments";

        /// <summary>
        /// UploadDocument and UploadDocument1 are separate endpoints. The sync and async file-sync
        /// uploads use this one, and UploadDocumentForFileSyncFinalAsync uses the next.
        /// </summary>
        public const string DOCUMENT_UPLOAD_FILE_SYNC = "UploadDocument";

        public const string DOCUMENT_UPLOAD_FILE_FINAL_SYNC = "UploadDocument1";

        public const string WAS_THE_DOCUMENT_ALREADY_SYNCED = "WasTheDocumentSynced";

        public const string UPDATE_DRIVE_PATH = "UpdateDrivePath";

        /// <summary>
        /// The value is the singular SearchMatter, distinct from SearchMatters above;
        /// GetClientRelatedMatters sends customer and client ids after it.
        /// </summary>
        public const string GET_CLIENT_WISE_MATTERS = "SearchMatter";

        public const string SEARCH_CLIENTS = "SearchClient";

        public const string GET_DOCUMENT = "GetDocument";

        public const string SEARCH_FOR_UPLOADED_DOCUMENT = "SearchUploadedDocument";

        /// <summary>
        /// Used by UpdateRecentFiles, which POSTs a user model here.
        /// </summary>
        public const string REMOVE_DOCUMENT_ENTRY_FROM_TABLE = "RemoveDocumentEntry";

        public const string SAVE_SYNC_ERROR = "SaveSyncError";

        public const string GET_SYNC_ERRORS = "GetSyncErrors";

        public const string SYNC_DOCUMENT = "SyncDocuments";

        public const string REMOVE_SYNC_ERROR = "RemoveSyncError";

        /// <summary>
        /// Three endpoints serve one lookup. This one takes customer id and matter code as path
        /// segments. GetDocumentsPostRequest is used by GetDocumentsAsync, and GetDocumentsAsync by
        /// GetDocumentsByModelAsync. Both receive the values in a POSTed RemoteMatterModel.
        /// </summary>
        public const string GET_DOCUMENTS_BY_MATTER_CODE = "GetDocuments";

        public const string GET_DOCUMENTS_BY_MATTER_CODE_POST_REQUEST = "GetDocumentsPostRequest";

        public const string GET_DOCUMENTS_BY_MATTER_CODE_ASYNC = "GetDocumentsAsync";

        public const string GET_DOCUMENT_COUNT_BY_MATTER_CODE = "GetDocumentCount";

        public const string SYNC_TRANSACTION_INFO_WEB_METHOD = "GetSyncTransactionInfo";

        public const string GET_UN_SYNCED_DOCUMENTS_WEB_METHOD = "GetUnSyncedDocuments";
    }
}
