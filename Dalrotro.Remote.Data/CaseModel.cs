/*
 * Describes a client's matters and their contents as plain objects. A RemoteClientModel holds
 * RemoteMatterModel items, each matter holds folders and documents, and each RemoteFolderModel can
 * nest further folders and documents, so the tree can be any depth. Two properties compute text
 * when read, and every list property stays null until assigned because none has an initializer.
 */
using System;
using System.Collections.Generic;

namespace Dalrotro.Remote.Data
{
    public class RemoteClientModel
    {
        public int CustomerId { get; set; }
        public int ClientId { get; set; }
        public string ClientName { get; set; }
        public string ClientCode { get; set; }
        public string DirectoryName { get; set; }
        public string FullPath { get; set; }
        public List<RemoteMatterModel> Matters { get; set; }
    }

    public class RemoteMatterModel
    {
        public int CustomerId { get; set; }
        public int MatterId { get; set; }
        /// <summary>
        /// Starts as an empty string, so reading MatterCode before any set returns "" rather than
        /// null.
        /// </summary>
        private string _matterCode = "";
        /// <summary>
        /// Each read rewrites the backing field: every "/" becomes "_", and a null value becomes a
        /// single space that later reads keep returning. For example, "ABC/12/7" reads as
        /// "ABC_12_7".
        /// </summary>
        public string MatterCode { get { _matterCode = _matterCode != null ? _matterCode.Replace("/", "_") : " "; return _matterCode; } set { _matterCode = value; } }
        public string MatterCodeAndTitle { get; set; }
        public string MatterTitle { get; set; }
        public string ClientName { get; set; }
        public string DirectoryName { get; set; }
        public string FullPath { get; set; }
        public List<RemoteFolderModel> Folders { get; set; }
        public List<RemoteDocumentModel> Documents { get; set; }
        public string Date { get; set; }
    }

    public class RemoteDocumentModel
    {
        /// <summary>
        /// This is a long here but an int on RemoteClientModel and RemoteMatterModel, so copying it
        /// into those models needs an explicit cast.
        /// </summary>
        public long CustomerId { get; set; }
        public int MatterId { get; set; }
        public string MatterTitle { get; set; }
        public string MatterCode { get; set; }
        public string ClientName { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        /// <summary>
        /// Computed from DocumentName on each read and has no setter. A null or empty name gives
        /// "", and every "/" and ":" becomes "-", so "Notes 1/2: draft" reads as "Notes 1-2-
        /// draft".
        /// </summary>
        public string DocumentNameWithoutSpecialChars
        {
            get
            {
                if (string.IsNullOrEmpty(DocumentName))
                {
                    return "";
                }
                return DocumentName.Replace("/", "-").Replace(":", "-");
            }
        }
        public string OldDocumentName { get; set; }
        public string DocumentGuid { get; set; }
        public int FolderId { get; set; }
        public string FolderName { get; set; }
        public string OldFolderName { get; set; }
        public string FullPath { get; set; }
        /// <summary>
        /// Defaults to false and is reached only through IsSyncVerificationMode, which reads and
        /// writes it with no other logic.
        /// </summary>
        bool _isSyncVerificationMode = false;
        public string OldFullPath { get; set; }
        public string FileSize { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public int Folder { get; set; }
        public int UploadedBy { get; set; }
        public int AttachementType { get; set; }
        public long UserId { get; set; }
        public byte[] ContentArray { get; set; }
        public byte[] byteArray { get; set; }
        public string FileName { get; set; }
        public string ParentFolderName { get; set; }
        public string Action { get; set; }
        public string FileOrDIr { get; set; }
        public int ErrorId { get; set; }
        public string UploadedByUser { get; set; }
        public string UploadedDate { get; set; }
        public bool IsSyncVerificationMode { get { return _isSyncVerificationMode; } set { _isSyncVerificationMode = value; } }
    }

    public class RemoteFolderModel
    {
        public int FolderId { get; set; }
        /// <summary>
        /// CaseId and ParentFolderId are nullable, so a folder can be built without either being
        /// set.
        /// </summary>
        public int? CaseId { get; set; }
        public string FolderName { get; set; }
        public string CreatedDate { get; set; }
        public int? ParentFolderId { get; set; }
        public bool? IsActive { get; set; }
        public int DocumentCount { get; set; }
        public string ParentFolderName { get; set; }
        public string ShortFolderName { get; set; }
        /// <summary>
        /// These lists use the same types as on RemoteMatterModel, which lets a folder hold child
        /// folders recursively.
        /// </summary>
        public List<RemoteFolderModel> Folders { get; set; }
        public List<RemoteDocumentModel> Documents { get; set; }
    }

    public class RemoteDirectoryModel
    {
        public long CustomerId { get; set; }
        public string FolderName { get; set; }
        public string FullPath { get; set; }
        public long UserId { get; set; }
        public string MatterCode { get; set; }
    }

    public enum DocType
    {
        /// <summary>
        /// With no explicit values, File is 0 and Folder is 1.
        /// </summary>
        File,
        Folder
    }
}
