using System;
using System.Collections.Generic;
using Dalrotro.Plugins.WebService;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;

namespace Dalrotro.Sync
{
    /// <summary>
    /// Connection to the firm's hub "SyncHub" at AppConfig.HubProxy, over long polling, which can
    /// tell this client to stop (true) or start (false) its folder watcher. When the hub cannot be
    /// reached within a few seconds, ConnectionId stays null and the program goes on without it.
    /// </summary>
    public class HubConnectionHelper
    {
        private const int _START_TIMEOUT_MILLISECONDS = 5000;

        private readonly HubConnection _hubConnection;

        /// <summary>
        /// Connects with the drive path as the query-string value "drivePath" and waits for the
        /// start, so ConnectionId is filled when the constructor returns.
        /// </summary>
        public HubConnectionHelper(string drivePath)
        {
            try
            {
                _hubConnection = new HubConnection(AppConfig.HubProxy, new Dictionary<string, string> { { "drivePath", drivePath ?? "" } });
                IHubProxy hubProxy = _hubConnection.CreateHubProxy("SyncHub");
                hubProxy.On<bool>("manageSyncWatcher", stopWatcher => ManageSyncWatcherStatusDelegate?.Invoke(stopWatcher));
                if (_hubConnection.Start(new LongPollingTransport()).Wait(_START_TIMEOUT_MILLISECONDS))
                {
                    ConnectionId = _hubConnection.ConnectionId;
                }
            }
            catch (Exception)
            {
                // The hub is out of reach; sync works without it.
            }
        }

        public string ConnectionId { get; set; }

        /// <summary>
        /// Called with the hub's manageSyncWatcher value: true stops the watcher, false starts it.
        /// </summary>
        public Action<bool> ManageSyncWatcherStatusDelegate { get; set; }
    }
}
