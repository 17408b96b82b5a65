/*
 * Keeps the signed-in user's details and the current folder choice in static properties. One set
 * of values is therefore shared by all code in the process, and each read sees the last value
 * written. Many of these properties match RemoteUserModel's properties by name and type.
 */
using System;
using System.Collections.Generic;

namespace Dalrotro.Remote.Data
{
    public  static class RemoteSessionManager
    {
        public static int UserId { get; set; }
        public static bool AllowWatcher { get; set; }
        public static string UserName { get; set; }
        public static string Password { get; set; }
        public static string Name { get; set; }
        public static string FileName { get; set; }
        private static string _lxDrivePath = "";
        /// <summary>
        /// Each read collapses every doubled backslash in the stored path to a single one. The
        /// stored value itself is left unchanged.
        /// </summary>
        public static string LxDrivePath { get { return _lxDrivePath.Replace(@"\\",@"\"); } set { _lxDrivePath = value; } }
        public static int CustomerId { get; set; }
        public static string Customer { get; set; }
        public static string ProfileImageUrl { get; set; }
        public static string CustomerLogoUrl { get; set; }
        public static string FolderName { get; set; }
        public static int FolderId { get; set; }
        public static List<RemoteFolderModel> Folders { get; set; }
        public static bool NewFileUploaded { get; set; }
        public static string ConnectionId { get; set; }
        public static bool CanDelete { get; set; }
        public static List<string> DrivePaths { get; set; }
        public static string PluginVersion { get; set; }
        public static string CurrentVersion { get; set; }
    }
}
