/*
 * Holds user, customer and session details as static properties shared by the whole process; a
 * value stays until some code overwrites it.
 */
namespace Dalrotro.Sync
{
    public static class SessionManager
    {
        public static int UserId { get; set; }
        public static int CustomerId { get; set; }
        public static string Username { get; set; }
        public static string FirstName { get; set; }
        public static string LastName { get; set; }
        public static string ConnectionId { get; set; }
        public static string DrivePath { get; set; }
        public static string Name
        {
            get
            {
                // Example: FirstName "Ann", LastName "Lee" gives "Ann Lee"; a null or empty
                // LastName returns FirstName alone, with no trailing space.
                if (!string.IsNullOrEmpty(LastName))
                    return FirstName + ' ' + LastName;
                return FirstName;
            }
        }

        /// <summary>
        /// These setters are internal, so only code in this assembly can assign them.
        /// </summary>
        public static string CustomerName { get; internal set; }
        public static bool DeleteAccess { get; internal set; }
        public static string PluginVersion { get; internal set; }
        public static string VersionDescription { get; internal set; }
        public static int UnSyncedDocument { get; internal set; }
    }
}
