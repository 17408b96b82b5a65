namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Stand-in for the Windows Script Host's shortcut: the fields a shortcut file keeps.
    /// </summary>
    public interface IWshShortcut
    {
        string Description { get; set; }
        string IconLocation { get; set; }
        string TargetPath { get; set; }
        void Save();
    }
}
