/*
 * Helpers for a desktop sync client that keeps each matter as a folder under
 * SessionManager.DrivePath, named "[code]-title-client". GetMatterCode takes the first bracketed
 * part of a path. Most lookups scan the drive's top-level folders for one whose code matches
 * ignoring case, so GetMatterDirectoryPath, GetDocumentFullPath, SaveDocument and GetDocumentCount
 * all depend on that naming. Rename events are sorted by file extension to tell temporary Office
 * saves apart from real edits. The class also writes desktop shortcuts and desktop.ini folder
 * icons, stores preferences as XML on the last fixed drive with the password protected by DPAPI,
 * and swaps a button for a "Working..." label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Dalrotro.Remote.Data;

namespace Dalrotro.Sync
{
    public static class SyncUtils
    {
        /// <summary>
        /// Opens the file for reading with FileShare.None; any IOException, including
        /// FileNotFoundException for a missing path, makes it return true. Other exceptions, such
        /// as UnauthorizedAccessException, propagate.
        /// </summary>
        public static bool IsFileLocked(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {

                return true;
            }
            finally
            {
                // The stream is non-null only when the open succeeded, so a handle is closed only
                // if one was obtained.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        public static bool IsSystemFile(string fileName)
        {
            string[] invalidExtensions = new[]
            {
                ".ini",
                ".exe"
            };

            string fileExtension = Path.GetExtension(fileName);

            // The comparison is exact and case-sensitive, so "setup.exe" matches but "SETUP.EXE"
            // does not.
            return invalidExtensions.Where(d => d == fileExtension).Count() > 0;
        }

        /// <summary>
        /// Worked case: an Office save that renames "ABC.tmp" to "report.docx" has a temporary old
        /// extension and a new Office extension without a "~$" prefix, so it returns
        /// DocumentUpdatedAndReadyForUpload. "a.docx" renamed to "b.docx" has equal, non-temporary
        /// extensions and returns DocumentRenamed. Every other change of extension returns
        /// NoActionRequiredTempDocsRenamed.
        /// </summary>
        public static MSOfficeDocumentOperationType IsMSOfficeDocumentReadyForUpload(string newFileName, string oldFileName)
        {
            MSOfficeDocumentOperationType operationType = MSOfficeDocumentOperationType.DocumentRenamed;

            string newExtension = Path.GetExtension(newFileName);
            string oldExtension = Path.GetExtension(oldFileName);

            if (!IsTempOrArchiveDocumentExtension(newExtension, oldExtension) && newExtension == oldExtension)
            {
                operationType = MSOfficeDocumentOperationType.DocumentRenamed;
            }
            else
            {
                if (IsMSOfficeDocument(newFileName) && !IsMSOfficeDocument(oldFileName))
                {
                    if (!IsTempOfficeDocument(newFileName))
                    {
                        operationType = MSOfficeDocumentOperationType.DocumentUpdatedAndReadyForUpload;
                    }
                    else
                    {
                        operationType = MSOfficeDocumentOperationType.NoActionRequiredTempDocsRenamed;
                    }
                }
                else
                {
                    operationType = MSOfficeDocumentOperationType.NoActionRequiredTempDocsRenamed;
                }
            }

            return operationType;
        }

        internal static string GetDocumentOrDirectoryName(string fullPath)
        {
            IsDirectoryOrDocument(fullPath);
            return Path.GetFileName(fullPath);
        }

        /// <summary>
        /// Only an existing directory counts as Directory; a missing path, such as one already
        /// deleted, is reported as Document.
        /// </summary>
        internal static DirectoryOrDocument IsDirectoryOrDocument(string fullPath)
        {
            if (Directory.Exists(fullPath) && File.GetAttributes(fullPath).HasFlag(FileAttributes.Directory))
            {
                return DirectoryOrDocument.Directory;
            }
            else
            {
                return DirectoryOrDocument.Document;
            }
        }

        internal static void CreateSyncDirectory(string drivePath)
        {
            // The shortcut and folder icon below are rewritten on every call, even when the folder
            // already existed.
            if (!Directory.Exists(drivePath))
            {
                Directory.CreateDirectory(drivePath);
            }
            CreateDriveShortcut();
        }

        internal static void CreateDriveShortcut()
        {
            // Takes the first word of the customer name only when the name contains a space:
            // "Alpha Beta" gives the shortcut "Alpha Docs", while a one-word or empty name falls
            // back to "LxDrive".
            string firmName = !string.IsNullOrEmpty(SessionManager.CustomerName) && SessionManager.CustomerName.Contains(" ") ? SessionManager.CustomerName.Split(' ')[0] : "";

            CreateShortcut(!string.IsNullOrEmpty(firmName) ? string.Format("{0} Docs", firmName) : "LxDrive", SessionManager.DrivePath,ShortcutType.LxDrive);
            ChangeFolderIcon(SessionManager.DrivePath, LxDriveDesktopShortcutIcon);
        }

        /// <summary>
        /// Writes or saves over a .lnk file on the current user's desktop through the Windows
        /// Script Host COM object; the icon depends only on shortcutType.
        /// </summary>
        public static void CreateShortcut(string shortcutName, string targetPath, ShortcutType shortcutType)
        {
            var shortcutFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), shortcutName + ".lnk");

            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutFilePath);

            shortcut.Description = shortcutName;

            var shortcutIconPath = shortcutType == ShortcutType.LxDrive ? LxDriveDesktopShortcutIcon : LxSyncApplicationIcon;
            shortcut.IconLocation = shortcutIconPath;
            shortcut.TargetPath = targetPath;

            shortcut.Save();
        }

        public static void CreateApplicationShortcut()
        {
            // The check looks for "LXSync.lnk" and the shortcut is saved as "LxSync.lnk"; the two
            // names match only because Windows file names ignore case.
            if (!LxDriveShortcutExistsOnDesktop())
            {
                string exeName = "Dalrotro.Sync.exe";
                // Environment.CurrentDirectory is the working directory, so the target and the
                // icon paths below are correct only when the process starts in its own folder.
                string exeFilePath = Path.Combine(Environment.CurrentDirectory, exeName);

                CreateShortcut("LxSync", exeFilePath, ShortcutType.LxDriveApplication);
            }
        }

        public static bool LxDriveShortcutExistsOnDesktop()
        {
            return File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "LXSync.lnk"));
        }

       

        public enum ShortcutType
        {
            LxDrive,
            LxDriveApplication
        }

        #region Icon Path

        /// <summary>
        /// Each of these icon paths is rebuilt from the current working directory every time it is
        /// read.
        /// </summary>
        private static string MatterDirectoryIcon
        {
            get
            {
                return Path.Combine(Environment.CurrentDirectory, "Icons", "matter_folder.ico");
            }
        }


        private static string LxDriveDesktopShortcutIcon
        {
            get
            {
                return Path.Combine(Environment.CurrentDirectory, "Icons", "Drive_Path_Icon.ico");
            }
        }


        private static string LxSyncApplicationIcon
        {
            get
            {
                return Path.Combine(Environment.CurrentDirectory, "Icons", "LxSyncIcon.ico");
            }
        }

        #endregion Icon Path

        #region  Document Model

        internal static bool DocumentExists(string matterCode, string documentFullPath)
        {
            // Path.Combine returns documentFullPath unchanged when it is absolute, so the matter
            // folder prefixes only relative names.
            return File.Exists(Path.Combine(GetMatterDirectoryPath(matterCode), documentFullPath));
        }

        internal static void CreateMatterDirectory(string matterCode, string matterTitle, string clientName)
        {
            //Note: directory path format should be 
            //[matter_code]-[matter_title]-[client_name]
            //if any value is missing then replace with empty string

            string matterTitleToUse = !string.IsNullOrEmpty(matterTitle) && matterTitle.IndexOf(' ') > -1 ? matterTitle.Split(' ')[0] + "..." : matterTitle;
            string clientNameToUse = !string.IsNullOrEmpty(clientName) && clientName.IndexOf(' ') > -1 ? clientName.Split(' ')[0] + "..." : clientName;
            // Title and client are cut to their first word plus "...": code "M01", title "Lease
            // Renewal Terms" and client "North Bank" give "[M01]-Lease...-North...". GetMatter
            // reads these parts back by splitting on '-', and handles hyphens only inside the
            // bracketed code.
            string directoryName = string.Format("[{0}]-{1}-{2}", matterCode, matterTitleToUse, clientNameToUse);
            string directoryPath = Path.Combine(SessionManager.DrivePath, directoryName);

            // CreateDirectory does nothing if the folder exists, and the icon is then reapplied.
            Directory.CreateDirectory(directoryPath);

            ChangeFolderIcon(directoryPath, MatterDirectoryIcon);
        }

        internal static void ChangeFolderIcon(string folderPath, string iconFilePath)
        {
            string iniFilePath = Path.Combine(folderPath, "desktop.ini");
            if (File.Exists(iniFilePath))
            {
                // An existing desktop.ini is usually hidden and system, and File.WriteAllText
                // throws UnauthorizedAccessException on a hidden file, so those flags are cleared
                // first.
                File.SetAttributes(iniFilePath, File.GetAttributes(iniFilePath) & ~(FileAttributes.System | FileAttributes.Hidden));
            }

            // IconResource and IconFile both point at the same .ico with index 0.
            string fileContents = new StringBuilder().AppendLine("[.ShellClassInfo]")
                                                        .AppendLine(string.Format("IconResource={0},0", iconFilePath))
                                                        .AppendLine(string.Format("IconFile={0}", iconFilePath))
                                                        .AppendLine("IconIndex=0").ToString();

            File.WriteAllText(iniFilePath, fileContents);

            File.SetAttributes(iniFilePath, File.GetAttributes(iniFilePath) | FileAttributes.Hidden | FileAttributes.System);
            // Explorer reads desktop.ini only for a folder marked System (or ReadOnly), so the
            // folder itself is flagged as well.
            File.SetAttributes(folderPath, File.GetAttributes(folderPath) | FileAttributes.System);

        }

        internal static int GetDocumentCount(string matterCode)
        {
            // Counts only the top level of the matter folder and skips names ending in ".ini"
            // (case-sensitive), which leaves out desktop.ini. The folder must exist: the ""
            // returned for a missing matter makes Directory.GetFiles throw ArgumentException.
            return Directory.GetFiles(GetMatterDirectoryPath(matterCode)).Where(doc => !doc.EndsWith(".ini")).Count();
        }

        public static string GetDocumentFullPath(string matterCode, string documentName)
        {
            if (!MatterDirectoryExists(matterCode))
            {
                // An empty string, not null, signals a missing matter; SaveDocument checks for it.
                return "";
            }
            return Path.Combine(GetMatterDirectoryPath(matterCode), documentName);
        }

        public static string GetMatterDirectoryPath(string matterCode)
        {
            if (!MatterDirectoryExists(matterCode))
            {
                return "";
            }
            // The existence check and this search each scan the drive; when several folders carry
            // the same code, the first one listed wins.
            return Directory.GetDirectories(SessionManager.DrivePath).Where(md => GetMatterCode(md).Equals(matterCode, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }
        public static void ClearMatterDirectory(string matterCode)
        {
            // For a missing matter the path is "", which the DirectoryInfo constructor rejects
            // with ArgumentException.
            System.IO.DirectoryInfo matterDirectoryInfo = new DirectoryInfo(GetMatterDirectoryPath(matterCode));

            // Empties the folder but keeps it; desktop.ini is deleted too, so the custom icon is
            // gone until ChangeFolderIcon runs again.
            foreach (FileInfo file in matterDirectoryInfo.GetFiles()) file.Delete();

            foreach (DirectoryInfo subDirectory in matterDirectoryInfo.GetDirectories()) subDirectory.Delete(true);
        }
        #endregion Document Model

        /// <summary>
        /// The empty entry counts a name with no extension, since Path.GetExtension returns "" for
        /// it; matching is case-sensitive.
        /// </summary>
        private static List<string> _tempOrArchivedExtensions = new[] { ".temp", ".tmp", "" }.ToList();
        /// <summary>
        /// Compared ignoring case, so ".TXT" also qualifies.
        /// </summary>
        private static List<string> _updateCompatibleDocuments = new[] { ".txt" }.ToList();

        public enum MSOfficeDocumentOperationType
        {
            DocumentRenamed,
            DocumentUpdatedAndReadyForUpload,
            NoActionRequiredTempDocsRenamed
        }

        public static bool IsTempOfficeDocument(string documentName)
        {
            // Looks at the start of the string passed, so a full path begins with its root rather
            // than the file name; a string of two characters or fewer, "~$" itself included, gives
            // false.
            if ((documentName.Length > 2 ? documentName.Substring(0, 2) : "") == "~$")
            {
                return true;
            }

            return false;
        }

        public static bool IsTempOrArchiveDocumentExtension(string extension)
        {
            return _tempOrArchivedExtensions.Where(t => t == extension).Count() > 0;
        }

        public static bool IsUpdateCompatibleDocument(string extension)
        {
            return _updateCompatibleDocuments.Where(t => t.Equals(extension, StringComparison.OrdinalIgnoreCase)).Count() > 0;
        }

        public static bool IsTempOrArchiveDocumentExtension(string extension1, string extension2)
        {
            // True when either extension is in the temporary list, for example ".docx" and ".tmp".
            return _tempOrArchivedExtensions.Where(t => new[] {
                extension1,
                extension2
            }.Contains(t)).Count() > 0;
        }

        public static DirectoryOrDocument GetPathAttribute(string path)
        {
            // As with IsDirectoryOrDocument, any path that is not an existing directory is treated
            // as a Document.
            if (Directory.Exists(path))
            {
                if ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    return DirectoryOrDocument.Directory;
                }
                else
                {
                    return DirectoryOrDocument.Document;
                }
            }
            else
            {
                return DirectoryOrDocument.Document;
            }
        }

        public static bool IsValidExtension(string fullPath)
        {
            var extension = Path.GetExtension(fullPath);

            // Case-insensitive match against AllowedFileTypes, whose list is rebuilt on each read;
            // a path with no extension never matches.
            return AllowedFileTypes.Where(e => e.Equals(extension, StringComparison.OrdinalIgnoreCase)).Count() > 0;
        }

        public static bool IsMSOfficeDocument(string fileName)
        {
            var extension = Path.GetExtension(fileName);

            // Both legacy and Open XML Word, Excel and PowerPoint extensions, compared ignoring
            // case.
            return new[] { ".ppt", ".pptx", ".doc", ".docx", ".xls", ".xlsx" }.ToList().Where(od => od.Equals(extension, StringComparison.OrdinalIgnoreCase)).Count() > 0;
        }

        /// <summary>
        /// Returns false only when both names share the same non-temporary extension: "a.docx" to
        /// "b.docx" is false, while "a.docx" to "a.tmp" or to "a.pdf" is true.
        /// </summary>
        public static bool IsTempOrArchiveFileBeingRenamed(string documentName, string oldDocumentName)
        {
            if (IsTempOrArchiveDocumentExtension(Path.GetExtension(documentName), Path.GetExtension(oldDocumentName)))
            {
                return true;
            }

            if (Path.GetExtension(documentName) != Path.GetExtension(oldDocumentName))
            {
                return true;
            }

            return false;
        }

        public static List<string> AllowedFileTypes
        {
            get
            {
                return new List<string>()
                {
                    ".pdf",
                    ".doc",
                    ".docx",
                    ".xls",
                    ".xlsx",
                    ".ppt",
                    ".pptx",
                    ".txt",
                    ".png",
                    ".jpg",
                    ".jpeg",
                    ".tif"
                };
            }
        }

        public static string GetDirectoryName(string fullPath)
        {
            // For a document this takes its containing folder's name, and for a directory its own
            // name.
            string name = GetPathAttribute(fullPath) == DirectoryOrDocument.Document ? Path.GetFileName(Path.GetDirectoryName(fullPath)) : Path.GetFileName(fullPath);

            string code = GetMatterCode(fullPath);

            // A name that contains the matter code is the matter folder itself and becomes "":
            // "...\[M01]-x\Drafts\a.docx" gives "Drafts", and a file directly in the matter folder
            // gives "". When the path has no bracketed code, IndexOf("") is 0, so the result is
            // always "".
            name = name.IndexOf(code) > -1 ? "" : name;

            return name;
        }

        public static string GetParentDirectoryName(string fullPath)
        {
            string code = GetMatterCode(fullPath);

            string matterPath = GetPathAttribute(fullPath) == DirectoryOrDocument.Document ? Path.GetDirectoryName(fullPath) : fullPath;

            // Goes one level above the document's folder: for "...\[M01]-x\Drafts\Old\a.docx" the
            // folder is Old and the parent is "Drafts".
            string parentName = !string.IsNullOrEmpty(matterPath) ? Path.GetFileName(Directory.GetParent(matterPath).FullName) : "";

            // A parent that is the matter folder is cleared to "", and the same IndexOf("") rule
            // empties it when there is no code.
            parentName = !string.IsNullOrEmpty(parentName) && parentName.IndexOf(code) > -1 ? "" : parentName;

            return parentName;
        }

        //in KB
        public static decimal GetDocumentSize(string fullPath)
        {
            if (GetPathAttribute(fullPath) == DirectoryOrDocument.Document && File.Exists(fullPath))
            {
                // Bytes divided by 1024, rounded with Math.Round's default to-even rounding: 1536
                // bytes give 1.5, and 1000 bytes give 0.98. Directories and missing files give 0.
                return Math.Round(Convert.ToDecimal(new FileInfo(fullPath).Length) / 1024, 2);
            }

            return 0;
        }

        public static MatterModel GetMatter(string fullPath)
        {

            // fullPath is expected to be a top-level matter folder, as GetMatters passes it.
            string code = GetMatterCode(fullPath);
            string matterDirectoryPath = GetMatterDirectoryPath(code);

            string newMatterCode = "";
            // The folder's own path; the copy below has the code's hyphens replaced for the split.
            string directoryPath = fullPath;

            if (code.Contains("-"))
            {
                newMatterCode = code.Replace("-", "_");
                fullPath = fullPath.Replace(code, newMatterCode);
            }
            // Worked case: "...\[M-01]-Lease...-North..." has code "M-01"; the copy becomes
            // "...\[M_01]-Lease...-North...", and splitting it gives title "Lease..." and client
            // "North...".
            string[] splitArr = fullPath.Split('-');
            string title = splitArr != null && splitArr.Length > 1 ? fullPath.Split('-')[1] : "";
            string name = splitArr != null && splitArr.Length > 2 ? fullPath.Split('-')[2] : "";

            // Counts by code, so the folder must be found again by GetMatterDirectoryPath.
            int docCount = GetDocumentCount(code);

            return new MatterModel()
            {
                MatterTitle = title,
                ClientName = name,
                MatterCode = code,
                FullPath = directoryPath,
                DocumentCount = docCount
            };
        }

        public static string GetAssemblyVersion()
        {
            // Reads the file version stamped on the running assembly's file, not the assembly
            // version.
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        public static string GetMatterCode(string fullPath)
        {
            // The lazy ".*?" stops at the first closing bracket, so "[A]-x[B]" gives "A"; a path
            // without brackets gives "".
            var codeRegex = new System.Text.RegularExpressions.Regex(@"\[.*?\]");

            var codes = codeRegex.Matches(fullPath);


            if (codes != null && codes.Count > 0)
            {
                return codes[0].Value.Replace("[", "").Replace("]", "");
            }
            else
            {
                return "";
            }
        }

        public static string GetMatterTitle(string fullPath)
        {
            // Splits the whole string on every '-' and returns the second piece; the bracketed
            // code gets no special handling here: "[M01]-Lease...-North..." gives "Lease...".
            String[] titles = fullPath.Split('-');

            if (titles != null && titles.Length > 1)
            {
                return fullPath.Split('-')[1];
            }
            else
            {
                return "";
            }
        }

        public static string GetClientName(string fullPath)
        {
            // Same split as GetMatterTitle, returning the third piece, or "" when there are fewer
            // than three.
            String[] names = fullPath.Split('-');

            if (names != null && names.Length > 2)
            {
                return fullPath.Split('-')[2];
            }
            else
            {
                return "";
            }
        }

        public static bool MatterDirectoryExists(string matterCode)
        {

            // Matching ignores case, and Directory.GetDirectories throws
            // DirectoryNotFoundException if the drive path does not exist.
            return Directory.GetDirectories(SessionManager.DrivePath).Where(md => GetMatterCode(md).Equals(matterCode, StringComparison.InvariantCultureIgnoreCase)).Count() > 0;

        }

        /// <summary>
        /// Detects whether a directory lies directly under the drive path
        /// </summary>
        /// <param name="fullPath"></param>
        /// <returns></returns>
        public static bool IsCreationOfMatterDirectory(string fullPath)
        {
            bool isMatterDirectory = false;

            // Only the depth is compared: with a drive path of "C:\Drive" (2 pieces),
            // "C:\Drive\[M01]-x" has 3 pieces and returns true. A drive path ending in a separator
            // adds an empty piece and shifts this count by one.
            var fullPathToken = fullPath.Split(Path.DirectorySeparatorChar);
            var drivePathToken = SessionManager.DrivePath.Split(Path.DirectorySeparatorChar);

            if (fullPathToken.Length - 1 == drivePathToken.Length)
            {
                isMatterDirectory = true;
            }

            return isMatterDirectory;
        }

        internal static List<MatterModel> GetMatters(string drivePath, string searchValue)
        {
            // An empty search returns every matter, matching ignores case, and a null search
            // matches nothing, because neither clause holds for it.
            return GetMatters(drivePath).Where(m => (!string.IsNullOrEmpty(searchValue) && m.SearchField.ToLower().Contains(searchValue.ToLower())) || searchValue == string.Empty).ToList();
        }

        internal static List<MatterModel> GetMatters(string drivePath)
        {
            // Every top-level folder becomes a MatterModel, including one without a bracketed
            // code.
            return Directory.GetDirectories(drivePath).Select(d => GetMatter(d)).ToList();
        }

        internal static void SaveDocument(string matterCode, string documentName, byte[] byteArray)
        {
            // Nothing is written when the matter folder is missing, because the path comes back
            // "".
            string path = GetDocumentFullPath(matterCode, documentName);
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    // The resolved path must stay inside the matter folder, so a name such as
                    // "..\other\a.pdf" is skipped without error.
                    if (!IsInsideDirectory(path, GetMatterDirectoryPath(matterCode)))
                    {
                        return;
                    }
                    // Names with subfolders, such as "Drafts\a.docx", get their folders created;
                    // WriteAllBytes then replaces any existing file.
                    CreatePathDirectories(path);
                    File.WriteAllBytes(path, byteArray);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        private static bool IsInsideDirectory(string path, string directoryPath)
        {
            if (string.IsNullOrEmpty(directoryPath))
            {
                return false;
            }
            // The trailing separator keeps a sibling such as "...\[M01]-ab\x" from passing as
            // inside "...\[M01]-a"; both sides are made absolute and compared ignoring case.
            string fullDirectory = Path.GetFullPath(directoryPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase);
        }
        internal static void CreatePathDirectories(string filePath)
        {
            string directoryPath = Path.GetDirectoryName(filePath);
            if (Directory.Exists(directoryPath))
            {
                return;
            }
            // CreateDirectory also creates any missing parent levels.
            Directory.CreateDirectory(directoryPath);
        }

        internal static void BrowseMatterDirectory(string matterCode)
        {
            OpenFolder(GetMatterDirectoryPath(matterCode));
        }

        /// <summary>
        /// Opens the folder in the file manager. Mono's shell execute finds no program for a
        /// folder, so there the desktop's opener, xdg-open, is started with it.
        /// </summary>
        internal static void OpenFolder(string folderPath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Quotes the path so that a folder name with spaces reaches xdg-open as one
                // argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + folderPath + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(folderPath);
            }
        }

        /// <summary>
        /// The password is stored protected for the signed-in account of this computer.
        /// </summary>
        internal static void SetPreferences(string username, string password)
        {
            // The UTF-8 bytes are protected with no extra entropy and base64-encoded so they fit
            // in XML text; only the same Windows account can unprotect them.
            string protectedPassword = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
            string xml = SerializeToXml<UserPreferenceModel>(new UserPreferenceModel() { Username = username, Password = protectedPassword });

            // Without a fixed drive the path is "", and nothing is saved.
            if (!string.IsNullOrEmpty(PreferenceFilePath))
            {
                CreatePreferenceDirectory();
                SaveXml(xml, PreferenceFilePath);
            }
        }
        internal static UserPreferenceModel GetPreferences()
        {
            UserPreferenceModel userPreferenceModel = new UserPreferenceModel();

            // No fixed drive, a missing file or an empty file all give a model with null fields.
            if (string.IsNullOrEmpty(PreferenceFilePath))
            {
                return userPreferenceModel;
            }
            string xml = GetXml(PreferenceFilePath);

            if (!string.IsNullOrEmpty(xml))
            {
                userPreferenceModel = SerializeToObject<UserPreferenceModel>(xml);
                try
                {
                    // Only FormatException and CryptographicException are absorbed, leaving
                    // Password as read from the file; other errors propagate.
                    userPreferenceModel.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(userPreferenceModel.Password), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
                {
                    // A file saved before the password was protected holds it as typed.
                }
            }
            return userPreferenceModel;
        }

        public static string PreferenceFilePath
        {
            get
            {
                string path = "";

                var drives = DriveInfo.GetDrives().Where(di => di.DriveType == DriveType.Fixed);

                if (drives.Count() > 0)
                {
                    path = Path.Combine(drives.LastOrDefault().Name, "pref", "user_pref.xml");
                }

                return path;
            }
        }

        private static void CreatePreferenceDirectory()
        {
            if (!string.IsNullOrEmpty(PreferenceFilePath))
            {
                CreatePathDirectories(PreferenceFilePath);
            }

        }

        internal static void SaveXml(string xml, string filePath)
        {
            // StreamWriter creates or overwrites the file.
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.Write(xml);
            }
        }
        internal static string SerializeToXml<T>(T objToSerialize)
        {
            string returnXml = "";
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringWriter _stringWriter = new StringWriter())
            using (System.Xml.XmlWriter _writer = System.Xml.XmlWriter.Create(_stringWriter))
            {
                // The output includes an XML declaration; XmlSerializer writes public read-write
                // properties such as Username and Password.
                serializer.Serialize(_writer, objToSerialize);
                returnXml = _stringWriter.ToString();
            }

            return returnXml;
        }

        internal static T SerializeToObject<T>(string xml)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            T result;

            using (TextReader reader = new StringReader(xml))
            {
                // Malformed XML makes XmlSerializer throw InvalidOperationException, which
                // GetPreferences does not catch.
                result = (T)serializer.Deserialize(reader);
            }
            return result;

        }

        public static void ShowLoader(Button button)
        {

            // The button must have a Parent, whose font and controls the label uses; HideLoader
            // finds the label again by the name "lblLoader".
            button.Hide();

            var lblLoader = new Label();
            lblLoader.Name = "lblLoader";
            lblLoader.Image = Properties.Resources.Working;
            lblLoader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblLoader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblLoader.ForeColor = System.Drawing.Color.Green;
            lblLoader.Font = new System.Drawing.Font(button.Parent.Font, System.Drawing.FontStyle.Bold);
            lblLoader.BringToFront();
            lblLoader.Text = "  Working...";
            button.Parent.Controls.Add(lblLoader);
            // The label takes the button's place at the same location in the same parent.
            lblLoader.Location = button.Location;
        }

        public static void RemoveLoader(Button button)
        {
        }

        public static void HideLoader(Button button)
        {
            // Only the first label named "lblLoader" is removed, so each ShowLoader call needs its
            // own HideLoader call.
            var lblLoaders = button.Parent.Controls.OfType<Control>().Where(c => c.Name == "lblLoader");

            if (lblLoaders.Count() > 0)
            {
                button.Parent.Controls.Remove(lblLoaders.FirstOrDefault());
            }

            button.Show();
        }

        internal static string GetXml(string filePath)
        {
            string text = "";

            // A missing file gives "", which GetPreferences treats as having no saved preferences.
            if (!File.Exists(filePath))
            {
                return text;
            }

            using (StreamReader reader = new StreamReader(filePath))
            {
                text = reader.ReadToEnd();
            }

            return text;
        }


        public static RemoteDocumentModel GetDocumentModel(string fullPath)
        {
            // FileName and DocumentName are both the bare file name, FileSize is the KB figure as
            // text, and LastModifiedDate is the time of this call, not the file's own timestamp.
            return new RemoteDocumentModel()
            {
                FileName = Path.GetFileName(fullPath),
                DocumentName = Path.GetFileName(fullPath),
                MatterCode = SyncUtils.GetMatterCode(fullPath),
                UserId = SessionManager.UserId,
                CustomerId = SessionManager.CustomerId,
                ParentFolderName = SyncUtils.GetParentDirectoryName(fullPath),
                FolderName = SyncUtils.GetDirectoryName(fullPath),
                FileSize = SyncUtils.GetDocumentSize(fullPath).ToString(),
                FullPath = fullPath,
                LastModifiedDate = System.DateTime.Now
            };
        }
    }
}
