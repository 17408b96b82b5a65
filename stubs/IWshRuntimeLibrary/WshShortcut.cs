using System.IO;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Stand-in shortcut: Save writes its fields to the shortcut file as plain "name=value" lines.
    /// </summary>
    public class WshShortcut : IWshShortcut
    {
        private readonly string _fullName;

        public WshShortcut(string fullName)
        {
            _fullName = fullName;
        }

        public string Description { get; set; }
        public string IconLocation { get; set; }
        public string TargetPath { get; set; }

        /// <summary>
        /// Writes the shortcut file, making its folder when it is missing.
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_fullName));
            File.WriteAllLines(_fullName, new[]
            {
                "[Shortcut]",
                "TargetPath=" + TargetPath,
                "Description=" + Description,
                "IconLocation=" + IconLocation
            });
        }
    }
}
