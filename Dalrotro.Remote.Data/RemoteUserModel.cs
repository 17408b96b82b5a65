/*
 * Carries a user's login, customer, device, version and permission details, plus option flags. It
 * also holds lists of activities and business units as RemoteKeyValuePairModel items, and these
 * lists stay null until assigned.
 */
using System.Collections.Generic;

namespace Dalrotro.Remote.Data
{
    public class RemoteUserModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Unlike RemoteSessionManager.LxDrivePath, this property returns the value exactly as it
        /// was set, with no change to backslashes.
        /// </summary>
        public string LxDrivePath { get; set; }
        public int CustomerId { get; set; }
        public string Customer { get; set; }
        public string ProfileImageUrl { get; set; }
        public string CustomerLogoUrl { get; set; }
        public bool CaptureFromTimeAndToTime { get; set; }
        public bool CaptureActivity { get; set; }
        public bool InlineTimeEntry { get; set; }
        public List<RemoteKeyValuePairModel> ActivityCollection { get; set; }
        public string MACId { get; set; }
        public string DeviceName { get; set; }
        public string RequestedIP { get; set; }
        public List<string> DrivePaths { get; set; }
        public bool CanDelete { get; set; }
        public bool ReportAccess { get; set; }
        public int BuId { get; set; }
        public string DeviceToken { get; set; }
        public List<RemoteKeyValuePairModel> BusinessUnitCollection { get; set; }

        /// <summary>
        /// PluginVersion matches the session property of the same name, while VersionDescription
        /// has no session counterpart.
        /// </summary>
        public string PluginVersion { get; set; }
        public string VersionDescription { get; set; }
        public int UnSyncedDocument { get; set; }
        public bool NewFileUploaded { get; set; }
    }
}
