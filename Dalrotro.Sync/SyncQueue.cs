/*
 * One queued sync entry: a path, a name, an older name and the action to take.
 */
using System;

namespace Dalrotro.Sync
{
    public class SyncQueue
    {
        public DirectoryOrDocument DirectoryOrDocument { get; set; }
        public string FullPath { get; set; }
        public string Name { get; set; }
        public string OldName { get; set; }
        public SyncAction Action { get; set; }

    }
}
