namespace Dalrotro.Sync
{
    /// <summary>
    /// Whether a path in the sync folder is a folder or a file.
    /// </summary>
    public enum DirectoryOrDocument
    {
        Directory,
        Document
    }
}
