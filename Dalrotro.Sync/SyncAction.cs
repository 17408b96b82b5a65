namespace Dalrotro.Sync
{
    /// <summary>
    /// What the watcher sent to the web service, as shown in the transaction log.
    /// </summary>
    public enum SyncAction
    {
        DirectoryCreated,
        DirectoryRenamed,
        DirectoryDeleted,
        DocumentUpdated,
        DocumentRenamed,
        DocumentDeleted
    }
}
