namespace Dalrotro.Sync
{
    /// <summary>
    /// The ProcessingStatusId codes of the document_queue table; All (0) sets no status filter.
    /// </summary>
    public enum ProcessingStatus
    {
        All = 0,
        Pending = 1,
        Read = 2
    }
}
