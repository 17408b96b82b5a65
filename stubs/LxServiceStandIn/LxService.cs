namespace LxServiceStandIn
{
    using Dalrotro.Remote.Data;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Web.Script.Serialization;

    /// <summary>
    /// Stand-in for the firm's document web service (LxServices.svc) and its hub: the web
    /// methods the sync client calls, answered from state held in memory. GET methods answer
    /// with DataContractJsonSerializer, POST methods with JavaScriptSerializer, as the client
    /// reads them. Document FullPath is kept relative to the matter folder, with '/'.
    /// </summary>
    public class LxService
    {
        private readonly object _lock = new object();

        private readonly JavaScriptSerializer _serializer = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };

        private readonly BlobStore _blobs;

        private readonly List<RemoteUserModel> _users;

        private readonly List<RemoteMatterModel> _matters;

        private readonly List<RemoteDocumentModel> _documents = new List<RemoteDocumentModel>();

        private readonly List<DocumentTransactionModel> _transactions = new List<DocumentTransactionModel>();

        private readonly Dictionary<string, List<string>> _folders = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        private int _nextDocumentId = 1;

        /// <summary>
        /// Builds the state from data, records its documents as uploads and seeds their content.
        /// </summary>
        public LxService(StandInData data, BlobStore blobs)
        {
            _blobs = blobs;
            _users = data.Users;
            _matters = data.Matters;
            _users.ForEach(u => { u.CustomerId = data.CustomerId; u.Customer = data.Customer; });
            _matters.ForEach(m => m.CustomerId = data.CustomerId);
            foreach (var entry in data.Documents)
            {
                var document = _serializer.ConvertToType<RemoteDocumentModel>(entry);
                document.FolderName = document.FolderName ?? "";
                document.FullPath = document.FolderName == "" ? document.DocumentName : document.FolderName + "/" + document.DocumentName;
                document.UserId = document.UploadedBy;
                Store(document);
                if (entry.ContainsKey("Content"))
                {
                    _blobs.Seed(document.DocumentGuid, (string)entry["Content"]);
                }
            }
        }

        /// <summary>
        /// Answers the web method with its path arguments and request body; null when there is no
        /// such method.
        /// </summary>
        public string Answer(string method, string[] args, string body)
        {
            lock (_lock)
            {
                switch (method)
                {
                    case "SearchMatters":
                        return Json(_matters.Where(m => m.CustomerId.ToString() == args[0] && (Contains(m.MatterCode, args[2]) || Contains(m.MatterTitle, args[2]) || Contains(m.ClientName, args[2]))).ToList());
                    case "GetDocuments":
                        return Json(Published(_documents.Where(d => d.CustomerId.ToString() == args[0] && Same(d.MatterCode, args[1])).ToList()));
                    case "GetDocument":
                        var found = Published(_documents.Where(d => d.DocumentId.ToString() == args[0]).ToList());
                        return found.Count == 0 ? "null" : Json(found[0]);
                    case "GetUnSyncedDocuments":
                        return Json(UnSynced(long.Parse(args[0])));
                    case "IsValidUserForSync":
                        // No user is an empty answer: mono's JavaScriptSerializer reads "" as null but rejects "null".
                        var user = ValidUser(Read<RemoteUserModel>(body));
                        return user == null ? "" : _serializer.Serialize(user);
                    case "UploadDocument":
                    case "UploadDocument1":
                        return Reply(Upload(Read<RemoteDocumentModel>(body)));
                    case "WasTheDocumentSynced":
                        return Reply(Find(Read<RemoteDocumentModel>(body)) != null);
                    case "RenameDocument":
                        return Reply(RenameDocument(Read<RemoteDocumentModel>(body)));
                    case "DeleteDocument":
                        return Reply(DeleteDocument(Read<RemoteDocumentModel>(body)));
                    case "CreateDirectory":
                        var directory = Read<RemoteDirectoryModel>(body);
                        AddFolder(directory.MatterCode, directory.FolderName);
                        return Reply(true);
                    case "RenameFolder":
                        return Reply(RenameFolder(Read<RemoteDocumentModel>(body)));
                    case "DeleteFolder":
                        return Reply(DeleteFolder(Read<RemoteDocumentModel>(body)));
                    case "UpdateDrivePath":
                        var model = Read<RemoteUserModel>(body);
                        _users.Where(u => u.UserId == model.UserId).ToList().ForEach(u => u.LxDrivePath = model.LxDrivePath);
                        return Reply(true);
                    default:
                        return null;
                }
            }
        }

        private RemoteUserModel ValidUser(RemoteUserModel model)
        {
            var user = _users.FirstOrDefault(u => model != null && Same(u.UserName, model.UserName) && u.Password == model.Password);
            if (user == null)
            {
                return null;
            }
            var answer = Read<RemoteUserModel>(_serializer.Serialize(user));
            answer.Password = null;
            answer.UnSyncedDocument = UnSynced(user.UserId).Count;
            return answer;
        }

        private List<DocumentTransactionModel> UnSynced(long userId)
        {
            var user = _users.FirstOrDefault(u => u.UserId == userId);
            return _transactions.Where(t => user != null && t.CustomerId == user.CustomerId && t.UserId != userId).ToList();
        }

        private bool Upload(RemoteDocumentModel document)
        {
            var matter = _matters.FirstOrDefault(m => Same(m.MatterCode, document.MatterCode));
            if (matter == null)
            {
                return false;
            }
            document.FolderName = document.FolderName ?? "";
            var existing = Find(document);
            if (existing != null)
            {
                _documents.Remove(existing);
                document.DocumentId = existing.DocumentId;
            }
            else
            {
                document.DocumentId = 0;
            }
            document.FullPath = RelativePath(document, matter.MatterCode);
            document.UploadedBy = (int)document.UserId;
            document.ContentArray = null;
            document.byteArray = null;
            Store(document);
            return true;
        }

        private bool RenameDocument(RemoteDocumentModel document)
        {
            var existing = _documents.FirstOrDefault(d => Same(d.MatterCode, document.MatterCode) && Same(d.FolderName, document.FolderName ?? "") && Same(d.DocumentName, document.OldDocumentName));
            if (existing == null)
            {
                return false;
            }
            int slash = existing.FullPath.LastIndexOf('/');
            existing.FullPath = existing.FullPath.Substring(0, slash + 1) + document.DocumentName;
            existing.DocumentName = document.DocumentName;
            Record(existing, "Renamed", document.UserId);
            return true;
        }

        private bool DeleteDocument(RemoteDocumentModel document)
        {
            var existing = Find(document);
            if (existing == null)
            {
                return false;
            }
            _documents.Remove(existing);
            Record(existing, "Deleted", document.UserId);
            return true;
        }

        private bool RenameFolder(RemoteDocumentModel document)
        {
            bool found = Folders(document.MatterCode).RemoveAll(f => Same(f, document.OldFolderName)) > 0;
            foreach (var existing in _documents.Where(d => Same(d.MatterCode, document.MatterCode) && InFolder(d, document.OldFolderName)))
            {
                found = true;
                var segments = existing.FullPath.Split('/');
                for (int i = 0; i < segments.Length - 1; i++)
                {
                    segments[i] = Same(segments[i], document.OldFolderName) ? document.FolderName : segments[i];
                }
                existing.FullPath = string.Join("/", segments);
                existing.FolderName = Same(existing.FolderName, document.OldFolderName) ? document.FolderName : existing.FolderName;
            }
            if (found)
            {
                AddFolder(document.MatterCode, document.FolderName);
            }
            return found;
        }

        private bool DeleteFolder(RemoteDocumentModel document)
        {
            bool found = Folders(document.MatterCode).RemoveAll(f => Same(f, document.FolderName)) > 0;
            return _documents.RemoveAll(d => Same(d.MatterCode, document.MatterCode) && InFolder(d, document.FolderName)) > 0 || found;
        }

        /// <summary>
        /// Fills the document from its matter and uploader, adds it and records the upload.
        /// </summary>
        private void Store(RemoteDocumentModel document)
        {
            var matter = _matters.First(m => Same(m.MatterCode, document.MatterCode));
            document.DocumentId = document.DocumentId > 0 ? document.DocumentId : _nextDocumentId;
            _nextDocumentId = Math.Max(_nextDocumentId, document.DocumentId + 1);
            document.CustomerId = matter.CustomerId;
            document.MatterId = matter.MatterId;
            document.MatterCode = matter.MatterCode;
            document.MatterTitle = matter.MatterTitle;
            document.ClientName = matter.ClientName;
            document.UploadedByUser = _users.Where(u => u.UserId == document.UserId).Select(u => u.Name).FirstOrDefault();
            document.UploadedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            document.LastModifiedDate = document.LastModifiedDate == DateTime.MinValue ? DateTime.Now : document.LastModifiedDate;
            _documents.Add(document);
            AddFolder(document.MatterCode, document.FolderName);
            Record(document, "Uploaded", document.UserId);
        }

        private void Record(RemoteDocumentModel document, string action, long userId)
        {
            _transactions.Add(new DocumentTransactionModel()
            {
                TransactionId = _transactions.Count + 1,
                MatterId = document.MatterId,
                MatterCode = document.MatterCode,
                MatterTitle = document.MatterTitle,
                ClientName = document.ClientName,
                CustomerId = document.CustomerId,
                UserId = userId,
                UpdatedBy = _users.Where(u => u.UserId == userId).Select(u => u.Name).FirstOrDefault(),
                FolderName = document.FolderName,
                DocumentId = document.DocumentId,
                DocumentName = document.DocumentName,
                Action = action,
                ActionDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            });
        }

        private RemoteDocumentModel Find(RemoteDocumentModel document)
        {
            return _documents.FirstOrDefault(d => Same(d.MatterCode, document.MatterCode) && Same(d.FolderName, document.FolderName ?? "") && Same(d.DocumentName, document.DocumentName));
        }

        private List<RemoteDocumentModel> Published(List<RemoteDocumentModel> documents)
        {
            _blobs.Publish(documents);
            return documents;
        }

        private List<string> Folders(string matterCode)
        {
            List<string> folders;
            if (!_folders.TryGetValue(matterCode ?? "", out folders))
            {
                folders = new List<string>();
                _folders[matterCode ?? ""] = folders;
            }
            return folders;
        }

        private void AddFolder(string matterCode, string folderName)
        {
            var folders = Folders(matterCode);
            if (!string.IsNullOrEmpty(folderName) && !folders.Any(f => Same(f, folderName)))
            {
                folders.Add(folderName);
            }
        }

        /// <summary>
        /// The part of an absolute client path after the "[CODE]..." matter folder, e.g.
        /// "/tmp/lxsync/anna/[HM-001]-Harbour...-Quayside.../Drafts/a.txt" gives "Drafts/a.txt".
        /// </summary>
        private static string RelativePath(RemoteDocumentModel document, string matterCode)
        {
            var segments = (document.FullPath ?? "").Split('/', '\\').ToList();
            int index = segments.FindIndex(s => s.IndexOf("[" + matterCode + "]", StringComparison.OrdinalIgnoreCase) >= 0);
            if (index < 0)
            {
                return document.FolderName == "" ? document.DocumentName : document.FolderName + "/" + document.DocumentName;
            }
            return string.Join("/", segments.Skip(index + 1));
        }

        private static bool InFolder(RemoteDocumentModel document, string folderName)
        {
            if (string.IsNullOrEmpty(folderName))
            {
                return false;
            }
            var segments = document.FullPath.Split('/');
            return Same(document.FolderName, folderName) || segments.Take(segments.Length - 1).Any(s => Same(s, folderName));
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        private static bool Contains(string value, string text)
        {
            return (value ?? "").IndexOf(text ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private T Read<T>(string body)
        {
            return _serializer.Deserialize<T>(body);
        }

        private string Reply(bool value)
        {
            return _serializer.Serialize(value);
        }

        private static string Json(object value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
