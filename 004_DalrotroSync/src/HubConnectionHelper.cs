using System;

namespace Dalrotro.Sync
{
    public class HubConnectionHelper
    {
        public HubConnectionHelper(string drivePath) { }
        public string ConnectionId { get; set; }
        public Action<bool> ManageSyncWatcherStatusDelegate { get; set; }
    }
}
