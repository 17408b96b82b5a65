/*
 * Tests of the rules beneath the windows, with no form shown. They cover how matter folder names
 * are built and parsed, how renames are classified by SyncUtils, the date ranges given by
 * DateFormatter, and filtering of the SQLite document queue. The matter test sets the static
 * SessionManager.DrivePath, which the path helpers read. The queue tests first create the database
 * folder and table, then clear the queue, so earlier runs leave no rows. The culture change is
 * undone in a finally block because other code reads CurrentCulture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using Dalrotro.Sync;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The rules the program rests on: matter folder names, the Office save classification,
    /// date ranges and the queue's filters.
    /// </summary>
    public class SyncRulesTests
    {
        [Fact]
        public void MatterFolderNamesGiveCodeTitleClientAndDocumentCount()
        {
            string drivePath = Path.Combine(Path.GetTempPath(), "rules" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(drivePath);
            // GetMatterDirectoryPath resolves against this static path, so it has to be set before
            // the lookup below.
            SessionManager.DrivePath = drivePath;
            SyncUtils.CreateMatterDirectory("HM-7", "Lease Renewal", "Acme Corp");
            // A lowercase code finds the folder created as "HM-7", so the lookup ignores case.
            string matterPath = SyncUtils.GetMatterDirectoryPath("hm-7");
            File.WriteAllText(Path.Combine(matterPath, "a.txt"), "a");

            var matter = SyncUtils.GetMatters(drivePath).Single();

            // Title and client are each cut to their first word plus "...", so "Lease Renewal" and
            // "Acme Corp" give "[HM-7]-Lease...-Acme...".
            Assert.Equal(Path.Combine(drivePath, "[HM-7]-Lease...-Acme..."), matterPath);
            Assert.Equal(matterPath, matter.FullPath);
            Assert.Equal(new[] { "HM-7", "Lease...", "Acme...", "1" }, new[] { matter.MatterCode, matter.MatterTitle, matter.ClientName, matter.DocumentCount.ToString() });
            // A folder not in the bracketed form gives an empty code, not an exception.
            Assert.Equal("", SyncUtils.GetMatterCode(Path.Combine(drivePath, "loose folder")));
            Assert.Empty(SyncUtils.GetMatters(drivePath, "nothing like it"));
            // Search is case-insensitive and also matches the client part of the name.
            Assert.Single(SyncUtils.GetMatters(drivePath, "acme"));
            Directory.Delete(drivePath, true);
        }

        [Fact]
        public void OfficeSaveIsAnUploadAndTempRenamesAreIgnored()
        {
            // A document name paired with a ~WRD temp name counts as a finished save that is ready
            // to upload.
            Assert.Equal(SyncUtils.MSOfficeDocumentOperationType.DocumentUpdatedAndReadyForUpload, SyncUtils.IsMSOfficeDocumentReadyForUpload("Brief.docx", "~WRD0001.tmp"));
            // Pairs involving a ~$ owner file or a ~WRL temp file need no action, whichever name
            // comes first.
            Assert.Equal(SyncUtils.MSOfficeDocumentOperationType.NoActionRequiredTempDocsRenamed, SyncUtils.IsMSOfficeDocumentReadyForUpload("~$Brief.docx", "~WRL0002.tmp"));
            Assert.Equal(SyncUtils.MSOfficeDocumentOperationType.NoActionRequiredTempDocsRenamed, SyncUtils.IsMSOfficeDocumentReadyForUpload("~WRL0002.tmp", "Brief.docx"));
            Assert.Equal(SyncUtils.MSOfficeDocumentOperationType.DocumentRenamed, SyncUtils.IsMSOfficeDocumentReadyForUpload("Reply.docx", "Brief.docx"));
            // The same base name with a different extension counts as a temp or archive rename.
            // Different base names do not.
            Assert.True(SyncUtils.IsTempOrArchiveFileBeingRenamed("Brief.pdf", "Brief.txt"));
            Assert.False(SyncUtils.IsTempOrArchiveFileBeingRenamed("Reply.pdf", "Brief.pdf"));
        }

        [Fact]
        public void DateFiltersGiveWholeDayRanges()
        {
            DateTime today = DateTime.Now.Date;
            var thisWeek = DateFormatter.GetFromAndToDate(DateFilter.UploadedThisWeek);
            var lastMonth = DateFormatter.GetFromAndToDate(DateFilter.UploadedLastOneMonth);
            var lastThreeMonths = DateFormatter.GetFromAndToDate(DateFilter.UploadedLastThreeMonth);

            Assert.Equal(today.AddDays(-1), DateFormatter.GetFromAndToDate(DateFilter.Yesterday).ToDate);
            // The week runs from Sunday to the Saturday six days later.
            Assert.Equal(DayOfWeek.Sunday, thisWeek.FromDate.Value.DayOfWeek);
            Assert.Equal(thisWeek.FromDate.Value.AddDays(6), thisWeek.ToDate);
            // Whatever day it is, last month runs from the first of the previous month to the day
            // before this month's first.
            Assert.Equal(new DateTime(today.AddMonths(-1).Year, today.AddMonths(-1).Month, 1), lastMonth.FromDate);
            Assert.Equal(new DateTime(today.Year, today.Month, 1).AddDays(-1), lastMonth.ToDate);
            // The three months include the current one, so the range starts on the first of the
            // month two months back.
            Assert.Equal(new DateTime(today.AddMonths(-2).Year, today.AddMonths(-2).Month, 1), lastThreeMonths.FromDate);
            Assert.Null(DateFormatter.GetFromAndToDate(DateFilter.UploadedOnAnyDate).FromDate);
            Assert.Equal(new DateTime(2024, 12, 31), DateFormatter.DateToDB("31/12/2024"));
            // Text that cannot be parsed gives the year-1 date, which equals DateTime.MinValue,
            // the same as null gives.
            Assert.Equal(new DateTime(1, 1, 1), DateFormatter.DateToDB("no date"));
            Assert.Equal(DateTime.MinValue, DateFormatter.DateToDB(null));
            // A month-first machine culture reads its own dates before en-IN's day-first ones.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Assert.Equal(new DateTime(2024, 12, 31), DateFormatter.DateToDB("12/31/2024"));
                // Both readings of 01/02 are valid dates, and the month-first culture wins, giving
                // the second of January.
                Assert.Equal(new DateTime(2024, 1, 2), DateFormatter.DateToDB("01/02/2024"));
            }
            finally
            {
                // The previous culture is restored so that later code on this thread parses as
                // before.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void QueueIsFilteredByStatusAndDate()
        {
            // The folder is made as LyncTester makes it, since no sign-in may have made it yet.
            SyncUtils.CreatePathDirectories(SQLiteHelper.DBFilePath);
            var queue = new DocumentQueueManagement();
            queue.CreateSQLiteDatabase();
            queue.CreateQueueTable();
            // Rows from earlier runs or from LyncTester would change every list below.
            queue.ClearQueue();
            var helper = new SQLiteHelper();
            // Each row uses its name as the full path. The status ids 1, 2 and 3 line up with
            // Pending, Read and the later cast to 3.
            Action<string, DateTime, int> add = (name, date, status) => helper.ExecuteNonQuery(
                "INSERT INTO document_queue (ItemType, Name, FullPath, QueuedDate, ActionTypeId, ProcessingStatusId) VALUES ('Document', @name, @name, @date, 1, @status)",
                new List<SQLiteParameter> { new SQLiteParameter("name", name), new SQLiteParameter("date", date), new SQLiteParameter("status", status) });
            add("today-pending", DateTime.Now, 1);
            add("today-read", DateTime.Now, 2);
            // Forty days back lies outside the current month but is still matched by All and
            // UploadedOnAnyDate.
            add("old-pending", DateTime.Now.AddDays(-40), 1);
            add("today-done", DateTime.Now, 3);

            Func<ProcessingStatus, DateFilter, string> names = (status, filter) => string.Join(",", queue.GetQueuedDocuments(status, filter).Select(d => d.Name).OrderBy(n => n));

            Assert.Equal("old-pending,today-pending", names(ProcessingStatus.Pending, DateFilter.All));
            Assert.Equal("today-done,today-pending,today-read", names(ProcessingStatus.All, DateFilter.Today));
            Assert.Equal("today-pending", names(ProcessingStatus.Pending, DateFilter.UploadedThisMonth));
            Assert.Equal("old-pending,today-pending", names(ProcessingStatus.Pending, DateFilter.UploadedOnAnyDate));
            // The None filter lists nothing at all, even with every status.
            Assert.Equal("", names(ProcessingStatus.All, DateFilter.None));

            // Reading the pending rows through the async query marks them read.
            Assert.Equal(2, queue.GetQueuedDocumentsAsync(ProcessingStatus.Pending, DateFilter.All).Result.Count);
            // Both pending rows are now read, so the only remaining rows with status 1 are gone.
            Assert.Equal("", names(ProcessingStatus.Pending, DateFilter.All));
            Assert.Equal("old-pending,today-pending,today-read", names(ProcessingStatus.Read, DateFilter.All));
            // Listing every status marks no row of another status read.
            Assert.Equal(4, queue.GetQueuedDocumentsAsync(ProcessingStatus.All, DateFilter.All).Result.Count);
            // The row with status 3 kept its status through the All listing, which shows that
            // listing every status did not mark it read.
            Assert.Equal("today-done", names((ProcessingStatus)3, DateFilter.All));
            queue.ClearQueue();
            Assert.Equal("", names(ProcessingStatus.All, DateFilter.All));
        }

        [Fact]
        public void QueueStatementsThatFailSaySoAndHelpersHoldNoConnection()
        {
            SyncUtils.CreatePathDirectories(SQLiteHelper.DBFilePath);
            var helper = new SQLiteHelper();
            // A new helper holds a connection object that has not been opened yet.
            Assert.Equal(ConnectionState.Closed, Ui.Field<SQLiteConnection>(helper, "_connection").State);

            const string missing = "DELETE FROM no_such_table";
            Assert.Throws<SQLiteException>(() => helper.ExecuteScalar<int>("SELECT Count(1) FROM no_such_table"));
            Assert.Throws<SQLiteException>(() => helper.ExecuteNonQuery(missing));
            Assert.Throws<SQLiteException>(() => helper.ExecuteDataTable("SELECT * FROM no_such_table"));
            // GetAwaiter().GetResult() rethrows the SQLiteException itself, not an
            // AggregateException, so Throws can match its type.
            Assert.Throws<SQLiteException>(() => helper.ExecuteNonQueryAsync(missing).GetAwaiter().GetResult());
            Assert.Throws<SQLiteException>(() => helper.ExecuteNonQueryAsync(missing, null).GetAwaiter().GetResult());
            // GetConnection hands the connection to the caller, who disposes it here.
            using (var connection = helper.GetConnection())
            {
                Assert.Throws<SQLiteException>(() => helper.ExecuteNonQueryAsync(connection, missing, null).GetAwaiter().GetResult());
            }
        }
    }
}
