using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Dalrotro.CloudServices;
using Dalrotro.Plugins.WebService;
using Dalrotro.Remote.Data;
using Dalrotro.Sync;
using Xunit;

namespace Dalrotro.Tests
{
    /// <summary>
    /// The main window's watcher sends what happens in a matter folder to the stand-in service:
    /// real files and folders are written and the service's state is read back.
    /// </summary>
    public class WatcherTests
    {
        /// <summary>
        /// A rename as a user's file manager makes it; mono's File.Move links and unlinks instead.
        /// </summary>
        [DllImport("libc", EntryPoint = "rename", SetLastError = true)]
        private static extern int RenameFile(string oldPath, string newPath);

        /// <summary>
        /// The signed-in user's matter folder, made anew as the program makes it for a download:
        /// with the watcher off. No folder is made without a title.
        /// </summary>
        internal static string MatterFolder(LxSync lxSync, string code, string title, string client)
        {
            lxSync.StopWatcher();
            if (SyncUtils.MatterDirectoryExists(code))
            {
                Directory.Delete(SyncUtils.GetMatterDirectoryPath(code), true);
            }
            if (title != null)
            {
                SyncUtils.CreateMatterDirectory(code, title, client);
            }
            lxSync.StartWatcher();
            return SyncUtils.GetMatterDirectoryPath(code);
        }

        /// <summary>
        /// The service's document of the matter by name (and folder, when given); null when it has none.
        /// </summary>
        internal static RemoteDocumentModel Document(string matterCode, string name, string folder = null)
        {
            return new WebRequestHelper().GetDocuments(1, matterCode).FirstOrDefault(d => d.DocumentName == name && (folder == null || d.FolderName == folder));
        }

        /// <summary>
        /// The text of the document's content in the sync container; null while there is none.
        /// </summary>
        internal static string SyncedText(string matterCode, string name)
        {
            var document = Document(matterCode, name);
            var cloudHelper = new CloudHelper();
            return document != null && cloudHelper.BlobExists(CloudHelper.AzureContainer.Sync, document.DocumentGuid) ? Encoding.UTF8.GetString(cloudHelper.GetByteArray(CloudHelper.AzureContainer.Sync, document.DocumentGuid)) : null;
        }

        /// <summary>
        /// Whether the service knows the matter's folder: renaming it to itself succeeds only then.
        /// </summary>
        private static bool FolderKnown(string matterCode, string folder)
        {
            return new WebRequestHelper().RenameFolder(new RemoteDocumentModel { MatterCode = matterCode, OldFolderName = folder, FolderName = folder });
        }

        [Fact]
        public void DocumentCreatedChangedRenamedAndDeletedReachesTheService()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("anna", "anna-pass");
                try
                {
                    string folder = MatterFolder(lxSync, "HM-001", "Harbour Lease Review", "Quayside Holdings");
                    string name = "Note " + Guid.NewGuid().ToString("N"), path = Path.Combine(folder, name + ".txt");

                    // Dropped in whole, so that only its creation is seen.
                    string dropped = Path.GetTempFileName();
                    File.WriteAllText(dropped, "first draft");
                    File.Move(dropped, path);
                    Assert.True(Ui.PumpUntil(() => SyncedText("HM-001", name + ".txt") == "first draft"), "created");

                    File.WriteAllText(path, "second draft");
                    Assert.True(Ui.PumpUntil(() => SyncedText("HM-001", name + ".txt") == "second draft"), "changed");

                    // A rename keeps the service's document: an upload and a delete would make a new one.
                    long documentId = Document("HM-001", name + ".txt").DocumentId;
                    Assert.Equal(0, RenameFile(path, Path.Combine(folder, name + " final.txt")));
                    Assert.True(Ui.PumpUntil(() => Document("HM-001", name + ".txt") == null && Document("HM-001", name + " final.txt")?.DocumentId == documentId), "renamed");

                    File.Delete(Path.Combine(folder, name + " final.txt"));
                    Assert.True(Ui.PumpUntil(() => Document("HM-001", name + " final.txt") == null), "deleted");

                    // An Office save: the new content is written to a temp file renamed to the document.
                    File.WriteAllText(Path.Combine(folder, name + ".tmp"), "brief");
                    Assert.Equal(0, RenameFile(Path.Combine(folder, name + ".tmp"), Path.Combine(folder, name + ".docx")));
                    Assert.True(Ui.PumpUntil(() => SyncedText("HM-001", name + ".docx") == "brief"), "office save");

                    // An extension in capitals is the same file type.
                    string memo = Path.Combine(folder, name + " memo.TXT"), memoDraft = Path.GetTempFileName();
                    File.WriteAllText(memoDraft, "memo");
                    File.Move(memoDraft, memo);
                    Assert.True(Ui.PumpUntil(() => SyncedText("HM-001", name + " memo.TXT") == "memo"), "capitals created");
                    File.WriteAllText(memo, "memo changed");
                    Assert.True(Ui.PumpUntil(() => SyncedText("HM-001", name + " memo.TXT") == "memo changed"), "capitals changed");
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }

        [Fact]
        public void FolderCreatedRenamedAndDeletedReachesTheService()
        {
            Ui.Run(() =>
            {
                var lxSync = SignedIn.As("anna", "anna-pass");
                try
                {
                    string matter = MatterFolder(lxSync, "HM-003", "Estate Administration", "Clara Whitfield");
                    string drafts = "Drafts " + Guid.NewGuid().ToString("N"), final = drafts.Replace("Drafts", "Final");

                    Directory.CreateDirectory(Path.Combine(matter, drafts));
                    Assert.True(Ui.PumpUntil(() => FolderKnown("HM-003", drafts)), "created");

                    File.WriteAllText(Path.Combine(matter, drafts, "Memo.txt"), "memo");
                    Assert.True(Ui.PumpUntil(() => Document("HM-003", "Memo.txt", drafts) != null), "document in the folder");

                    Directory.Move(Path.Combine(matter, drafts), Path.Combine(matter, final));
                    Assert.True(Ui.PumpUntil(() => Document("HM-003", "Memo.txt", drafts) == null && Document("HM-003", "Memo.txt", final)?.FullPath == final + "/Memo.txt"), "renamed");

                    // Only DeleteFolder makes the service forget the folder itself.
                    Directory.Delete(Path.Combine(matter, final), true);
                    Assert.True(Ui.PumpUntil(() => Document("HM-003", "Memo.txt", final) == null && !FolderKnown("HM-003", final)), "deleted");
                }
                finally
                {
                    SignedIn.Close(lxSync);
                }
            });
        }
    }
}
