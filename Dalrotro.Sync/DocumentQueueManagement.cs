/*
 * Stores sync work items in the local SQLite table document_queue and turns its rows into
 * DocumentQueue objects. CreateSQLiteDatabase and CreateQueueTable prepare the store, and every
 * query here needs the table to exist. ClearQueue, TruncateQueueTable and DropQueueTable empty or
 * remove it. Reads go through SQLiteHelper and ConvertToList, except GetQueueItemsAsync, which
 * opens its own connection and then marks the pending rows it returned. As a result,
 * GetQueuedDocumentsAsync consumes pending rows, while GetQueuedDocuments leaves them as they are.
 * WriteToQueue does not touch the table; it only appends to the in-memory PathList.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using Dalrotro.CloudServices;
using Dalrotro.Plugins.WebService;
using NeoSmart.AsyncLock;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Reads and maintains the local SQLite document_queue table. Status 1 is the value the
    /// pending-item queries select, and status 2 is written to pending rows once
    /// GetQueueItemsAsync has read them.
    /// </summary>
    public class DocumentQueueManagement
    {
        WebRequestHelper _webRequestHelper;
        CloudHelper _cloudHelper;
        /// <summary>
        /// Every method except GetQueueItemsAsync reaches the database through this helper.
        /// </summary>
        SQLiteHelper _dbHelper = new SQLiteHelper();

        /// <summary>
        /// Filled by WriteToQueue and shared through PathList; it starts empty and keeps
        /// duplicates.
        /// </summary>
        List<string> _pathList = new List<string>();

        public DocumentQueueManagement()
        {
            _webRequestHelper = new WebRequestHelper();
            _cloudHelper = new CloudHelper();
        }

        /// <summary>
        /// Sets one row's status by Id through bound parameters; an Id with no row updates nothing
        /// and raises no error.
        /// </summary>
        public async Task ChangeProcessingStatusAsync(int id, int statusId)
        {
            var queryParams = new List<SQLiteParameter>();
            queryParams.Add(new SQLiteParameter("PROCESSING_STATUS_ID", statusId));
            queryParams.Add(new SQLiteParameter("ID", id));
            await _dbHelper.ExecuteNonQueryAsync("Update document_queue Set ProcessingStatusId = @PROCESSING_STATUS_ID where Id= @ID", queryParams);
        }

        /// <summary>
        /// Blocking counterpart of ChangeProcessingStatusAsync, running the same statement.
        /// </summary>
        public void ChangeProcessingStatus(int id, int statusId)
        {
            var queryParams = new List<SQLiteParameter>();
            queryParams.Add(new SQLiteParameter("PROCESSING_STATUS_ID", statusId));
            queryParams.Add(new SQLiteParameter("ID", id));
            _dbHelper.ExecuteNonQuery("Update document_queue Set ProcessingStatusId = @PROCESSING_STATUS_ID where Id= @ID", queryParams);
        }

        /// <summary>
        /// Removes every row without the TableExists guard that ClearQueue applies, so the table
        /// must already exist.
        /// </summary>
        internal void TruncateQueueTable()
        {
            _dbHelper.ExecuteNonQuery("DELETE FROM document_queue");
        }

        /// <summary>
        /// Returns pending directory rows in ascending Id order without changing their status, so
        /// repeated calls return the same rows until something else updates them.
        /// </summary>
        public async Task<List<DocumentQueue>> GetRecentDirectoriesAsync()
        {
            string query = "Select Id, ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId  from document_queue where ProcessingStatusId=1 AND ItemType= 'Directory'  Order By Id";
            var dataTable = await _dbHelper.ExecuteDataTableAsync(query, null);

            return ConvertToList(dataTable);
        }

        /// <summary>
        /// Picks the pending document with the lowest Id, or null when there is none; its status is
        /// left unchanged.
        /// </summary>
        public async Task<DocumentQueue> GetRecentDocumentAsync()
        {
            string query = "Select Id, ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId   from document_queue where ProcessingStatusId=1 AND ItemType= 'Document' Order By Id, ItemType  LIMIT 1";
            var dataTable = await _dbHelper.ExecuteDataTableAsync(query, null);

            return ConvertToList(dataTable).FirstOrDefault();
        }

        /// <summary>
        /// Runs the query it is given as-is, and every pending row it returns is set to status 2
        /// before this method returns; rows of any other status keep theirs. This makes the read
        /// consume the rows: calling it a second time with a status-1 filter will not return them
        /// again.
        /// </summary>
        public async Task<List<DocumentQueue>> GetQueueItemsAsync(string query)
        {
            List<DocumentQueue> documents = new List<DocumentQueue>();
            DocumentQueue document;

            string connectionString = SQLiteHelper.GetConnectionString();
            using (var connection = new SQLiteConnection(connectionString))
            {
                // ConfigureAwait(false) lets the rest of the method resume on a thread-pool thread
                // rather than on the caller's context.
                await connection.OpenAsync().ConfigureAwait(false);
                // The reader looks columns up by name, so the query must select Id, ItemType,
                // Name, FullPath, QueuedDate, ActionTypeId and ProcessingStatusId, or the indexer
                // throws.
                var cmd = new SQLiteCommand(query, connection);
                var dataReader = await cmd.ExecuteReaderAsync().ConfigureAwait(false);

                while (await dataReader.ReadAsync())
                {

                    document = new DocumentQueue()
                    {
                        ActionTypeId = (dataReader["ActionTypeId"] != null) ? Convert.ToInt32(dataReader["ActionTypeId"]) : 0,
                        FullPath = (dataReader["FullPath"] != null) ? dataReader["FullPath"].ToString() : "",
                        Id = (dataReader["Id"] != null) ? Convert.ToInt32(dataReader["Id"]) : 0,
                        ItemType = (dataReader["ItemType"] != null) ? dataReader["ItemType"].ToString() : "",
                        Name = (dataReader["Name"] != null) ? dataReader["Name"].ToString() : "",
                        ProcessingStatusId = (dataReader["ProcessingStatusId"] != null) ? Convert.ToInt32(dataReader["ProcessingStatusId"]) : 0,
                        QueuedDate = (dataReader["QueuedDate"] != null) ? Convert.ToDateTime(dataReader["QueuedDate"]) : DateTime.Now
                    };

                    documents.Add(document);
                }

                dataReader.Close();
            }

            // The status is written only after the reader is closed: the update goes through a
            // separate connection, and SQLite cannot commit it while this read is still open
            // ("database is locked").
            foreach (var item in documents.Where(d => d.ProcessingStatus == ProcessingStatus.Pending))
            {
                await ChangeProcessingStatusAsync(item.Id, (int)ProcessingStatus.Read);
            }
            return documents;
        }

        public void InsertBulkRecord()
        {

        }

        /// <summary>Insert documents and directories to database</summary>
        /// <param name="directoryOrDocument">enum set</param>
        /// <param name="name">name of the file or directory name</param>
        /// <param name="fullPath">Full pathname of the item</param>
        /// <param name="actionType">enum set ( created, deleted, update, rename, download</param>
        public async Task WriteToQueue(DirectoryOrDocument directoryOrDocument, string name, string fullPath, ActionType actionType)
        {
            // Only the path is recorded, and only in memory. The same path queued twice appears
            // twice, and a null assigned earlier through PathList makes this throw.
            _pathList.Add(fullPath);
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that clear or change it also change what
        /// WriteToQueue appends to.
        /// </summary>
        public List<string> PathList
        {
            get
            {
                return _pathList;
            }
            set
            {
                _pathList = value;
            }
        }

        public void ClearQueue()
        {
            ClearTable("document_queue");
        }

        /// <summary>
        /// A missing table makes this a no-op; the name is put into the statement as given.
        /// </summary>
        public void ClearTable(string tableName)
        {
            if (!TableExists(tableName))
                return;

            _dbHelper.ExecuteNonQuery("Delete from " + tableName);
        }

        /// <summary>
        /// Builds the query in steps. A status s above All with a dated filter gives "... where
        /// ProcessingStatusId=s And strftime(...) Between 'from' AND 'to' Order by QueuedDate
        /// Desc". All with a dated filter gives "... Where strftime(...) Between ... Order by ...",
        /// and All with All gives every row. Between includes both ends and compares only the
        /// yyyy-MM-dd part, so anything queued during the ToDate day still matches.
        /// </summary>
        public async Task<List<DocumentQueue>> GetQueuedDocumentsAsync(ProcessingStatus processingStatus, DateFilter dateFilter)
        {
            string query = "Select Id, ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId from document_queue ";

            // UploadedOnAnyDate has no dates, so it filters as All.
            dateFilter = dateFilter == DateFilter.UploadedOnAnyDate ? DateFilter.All : dateFilter;

            // For All, dateModel stays an empty DateModel and its dates are never read, because
            // every date clause below requires a filter other than All.
            DateModel dateModel = (dateFilter == DateFilter.All) ? new DateModel() : DateFormatter.GetFromAndToDate(dateFilter);


            // Enum values are compared by number, so All, and any member ordered below it, adds no
            // status filter.
            if (processingStatus > ProcessingStatus.All)
            {
                query += " where ProcessingStatusId=" + (int)processingStatus;
            }

            if (processingStatus > ProcessingStatus.All && dateFilter != DateFilter.All)
            {
                query += " And strftime('%Y-%m-%d', QueuedDate) Between '" + dateModel.FromDate.Value.Date.ToString("yyyy-MM-dd") + "' AND '" + dateModel.ToDate.Value.Date.ToString("yyyy-MM-dd") + "'";
            }

            if (processingStatus == ProcessingStatus.All && dateFilter != DateFilter.All)
            {

                // Here dateFilter is never All, so only the Where clause on the date range is
                // appended.
                query += (dateFilter == DateFilter.All) ? query : " Where strftime('%Y-%m-%d', QueuedDate) Between '" + dateModel.FromDate.Value.Date.ToString("yyyy-MM-dd") + "' AND '" + dateModel.ToDate.Value.Date.ToString("yyyy-MM-dd") + "'";
            }

            query += " Order by QueuedDate Desc";

            // The pending items returned here are marked as status 2 as a side effect of reading
            // them.
            return await GetQueueItemsAsync(query);
        }

        /// <summary>
        /// Builds the same query as GetQueuedDocumentsAsync but reads it through ConvertToList, so
        /// pending rows keep their status. DateFilter.None returns an empty list before any query
        /// runs, an early return the async version does not have.
        /// </summary>
        public List<DocumentQueue> GetQueuedDocuments(ProcessingStatus processingStatus, DateFilter dateFilter)
        {
            List<DocumentQueue> queueList = new List<DocumentQueue>();

            if (dateFilter == DateFilter.None)
            {
                return queueList;
            }

            string query = "Select Id, ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId from document_queue ";

            dateFilter = dateFilter == DateFilter.UploadedOnAnyDate ? DateFilter.All : dateFilter;

            DateModel dateModel = (dateFilter == DateFilter.All) ? new DateModel() : DateFormatter.GetFromAndToDate(dateFilter);


            if (processingStatus > ProcessingStatus.All)
            {
                query += " where ProcessingStatusId=" + (int)processingStatus;
            }

            if (processingStatus > ProcessingStatus.All && dateFilter != DateFilter.All)
            {
                query += " And strftime('%Y-%m-%d', QueuedDate) Between '" + dateModel.FromDate.Value.Date.ToString("yyyy-MM-dd") + "' AND '" + dateModel.ToDate.Value.Date.ToString("yyyy-MM-dd") + "'";
            }

            if (processingStatus == ProcessingStatus.All && dateFilter != DateFilter.All)
            {

                query += (dateFilter == DateFilter.All) ? query : " Where strftime('%Y-%m-%d', QueuedDate) Between '" + dateModel.FromDate.Value.Date.ToString("yyyy-MM-dd") + "' AND '" + dateModel.ToDate.Value.Date.ToString("yyyy-MM-dd") + "'";
            }

            query += " Order by QueuedDate Desc";
            var dataTable = _dbHelper.ExecuteDataTable(query);

            queueList = ConvertToList(dataTable);

            return queueList;
        }

        /// <summary>
        /// Copies each DataRow into a new DocumentQueue, and an empty table gives an empty list.
        /// All seven locals are reassigned for every row, so no value carries over between rows.
        /// </summary>
        private List<DocumentQueue> ConvertToList(System.Data.DataTable dataTable)
        {
            List<DocumentQueue> documents = new List<DocumentQueue>();

            //Convert data to list
            DocumentQueue document;
            int ActionTypeId = 0;
            string FullPath = "";
            int Id = 0;
            string ItemType = "";
            string Name = "";
            int ProcessingStatusId = 0;
            DateTime QueuedDate = DateTime.Now;


            foreach (System.Data.DataRow item in dataTable.Rows)
            {
                ActionTypeId = (item["ActionTypeId"] != null) ? Convert.ToInt32(item["ActionTypeId"]) : 0;
                FullPath = (item["FullPath"] != null) ? item["FullPath"].ToString() : "";
                Id = (item["Id"] != null) ? Convert.ToInt32(item["Id"]) : 0;
                ItemType = (item["ItemType"] != null) ? item["ItemType"].ToString() : "";
                Name = (item["Name"] != null) ? item["Name"].ToString() : "";
                ProcessingStatusId = (item["ProcessingStatusId"] != null) ? Convert.ToInt32(item["ProcessingStatusId"]) : 0;
                QueuedDate = (item["QueuedDate"] != null) ? Convert.ToDateTime(item["QueuedDate"]) : DateTime.Now;

                document = new DocumentQueue()
                {
                    ActionTypeId = ActionTypeId,
                    FullPath = FullPath,
                    Id = Id,
                    ItemType = ItemType,
                    Name = Name,
                    ProcessingStatusId = ProcessingStatusId,
                    QueuedDate = QueuedDate
                };

                documents.Add(document);
            }
            return documents;
        }

        /// <summary>
        /// With the default false, returns every row of any status in whatever order SQLite yields
        /// them, since no ORDER BY is added. With true, returns at most the one pending row with
        /// the lowest Id.
        /// </summary>
        public List<DocumentQueue> GetQueuedDocuments(bool selectMostRecentRecord = false)
        {
            List<DocumentQueue> queueList = new List<DocumentQueue>();

            string query = "Select Id, ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId from document_queue ";

            if (selectMostRecentRecord == true)
            {
                query += " where ProcessingStatusId=1 Order by ID LIMIT 1";
            }

            var dataTable = _dbHelper.ExecuteDataTable(query);

            return ConvertToList(dataTable);
        }

        /// <summary>
        /// These numbers are stored in ActionTypeId and read back by DocumentQueue.ActionType, so
        /// renumbering them would change how existing rows are named.
        /// </summary>
        public enum ActionType
        {
            Create = 1,
            Delete = 2,
            Download = 3,
            Update = 4,
            Rename = 5
        }

        public void CreateQueueTable()
        {
            // Id INTEGER PRIMARY KEY makes Id the rowid, so a row inserted without an Id normally
            // gets one above the current largest, and ordering by Id follows insertion order. The
            // column names must match those that ConvertToList and GetQueueItemsAsync read.
            CreateTable("document_queue", "create table document_queue ('Id' INTEGER PRIMARY KEY, 'ItemType' VARCHAR(20), 'Name' varchar(500), 'FullPath' VARCHAR(1000), 'QueuedDate' DateTime, 'ActionTypeId' INT, 'ProcessingStatusId' INT)");
        }

        /// <summary>
        /// Does nothing when a table of that name already exists, even if its columns differ from
        /// createScript, so calling it again leaves existing rows in place.
        /// </summary>
        public void CreateTable(string tableName, string createScript)
        {
            if (TableExists(tableName))
                return;

            _dbHelper.ExecuteNonQuery(createScript);
        }


        public void DropQueueTable()
        {
            DropTable("document_queue");
        }

        /// <summary>
        /// Guarded like ClearTable: a missing table is a no-op, and the name goes into the
        /// statement as given.
        /// </summary>
        public void DropTable(string tableName)
        {
            if (!TableExists(tableName))
                return;

            _dbHelper.ExecuteNonQuery("Drop table " + tableName);
        }

        public bool TableExists(string tableName)
        {
            // Single quotes in the name are doubled so that it stays one SQL string literal, and
            // null is treated as an empty name. The count is above zero only when sqlite_master
            // lists a table of that name.
            string query = "SELECT Count(1) FROM sqlite_master WHERE type = 'table' AND name = '" + (tableName ?? "").Replace("'", "''") + "'";
            return _dbHelper.ExecuteScalar<int>(query) > 0;
        }

        public void CreateSQLiteDatabase()
        {
            _dbHelper.CreateSQLiteDatabase();
        }
    }
}
