namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Stand-in for the Windows Script Host's shell object; it only makes shortcuts.
    /// </summary>
    public class WshShell
    {
        /// <summary>
        /// Gives the shortcut to be kept at path; nothing is written until its Save.
        /// </summary>
        public object CreateShortcut(string path)
        {
            return new WshShortcut(path);
        }
    }
}
