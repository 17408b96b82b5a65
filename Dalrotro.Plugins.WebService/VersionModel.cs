/*
 * Carries the four version and update-path strings that GetVersionInfo deserializes from the
 * GetLatestVersionInfo reply.
 */
namespace Dalrotro.Plugins.WebService
{
    public class VersionModel
    {
        public string WordUpdateVersion { get; set; }
        public string WordUpdatePath { get; set; }
        public string OutlookUpdateVersion { get; set; }
        public string OutlookUpdatePath { get; set; }

        public VersionModel()
        { }
    }
}
