/*
 * Keeps one blocking message queue per connection token. Negotiate hands out a new token. Connect,
 * reconnect and poll create that token's queue on first use, and poll waits on it. Abort removes
 * it, and the watcher paths queue a manageSyncWatcher call for each connection known at that
 * moment.
 */
namespace LxServiceStandIn
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Web.Script.Serialization;

    /// <summary>
    /// Stand-in for the firm's document web service and its hub: the SignalR 2 hub "SyncHub",
    /// long polling only, under /signalr; /hub/watcher/stop and /hub/watcher/start tell every
    /// connected client manageSyncWatcher(true) or manageSyncWatcher(false).
    /// </summary>
    public class SyncHub
    {
        private readonly ConcurrentDictionary<string, BlockingCollection<string>> _connections = new ConcurrentDictionary<string, BlockingCollection<string>>();

        private long _cursor;

        /// <summary>
        /// Answers a hub request; null when the path is not the hub's.
        /// </summary>
        public string Answer(HttpListenerRequest request, string body)
        {
            string token = request.QueryString["connectionToken"] ?? "";
            switch (request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant())
            {
                case "/signalr/negotiate":
                    string id = Guid.NewGuid().ToString();
                    return "{\"Url\":\"/signalr\",\"ConnectionToken\":\"" + id + "\",\"ConnectionId\":\"" + id + "\",\"KeepAliveTimeout\":null,\"DisconnectTimeout\":30.0,\"ConnectionTimeout\":20.0,\"TryWebSockets\":false,"
                        + "\"ProtocolVersion\":" + new JavaScriptSerializer().Serialize(request.QueryString["clientProtocol"] ?? "1.5") + ",\"TransportConnectTimeout\":5.0,\"LongPollDelay\":0.0}";
                case "/signalr/connect":
                case "/signalr/reconnect":
                    Queue(token);
                    return "{\"C\":\"" + Interlocked.Read(ref _cursor) + "\",\"S\":1,\"M\":[]}";
                case "/signalr/start":
                    return "{\"Response\":\"started\"}";
                case "/signalr/poll":
                    return Poll(Queue(token));
                // A send is only acknowledged with its invocation id, and no hub method runs; a
                // SignalR hub would call the named server method.
                case "/signalr/send":
                    var invocation = new JavaScriptSerializer().DeserializeObject(Uri.UnescapeDataString(body.Substring(body.IndexOf('=') + 1).Replace('+', ' '))) as Dictionary<string, object>;
                    return "{\"I\":\"" + (invocation != null && invocation.ContainsKey("I") ? invocation["I"] : "0") + "\"}";
                case "/signalr/abort":
                    // Ends the connection's waiting poll, so that the client stops at once.
                    BlockingCollection<string> removed;
                    if (_connections.TryRemove(token, out removed))
                    {
                        removed.CompleteAdding();
                    }
                    return "";
                case "/hub/watcher/stop":
                    return Tell(true) + " client(s) told to stop their watcher";
                case "/hub/watcher/start":
                    return Tell(false) + " client(s) told to start their watcher";
                default:
                    return null;
            }
        }

        private BlockingCollection<string> Queue(string token)
        {
            return _connections.GetOrAdd(token, t => new BlockingCollection<string>());
        }

        /// <summary>
        /// Holds the poll up to 10 seconds for a message, then answers all that are queued.
        /// </summary>
        private string Poll(BlockingCollection<string> queue)
        {
            var messages = new List<string>();
            string message;
            if (queue.TryTake(out message, TimeSpan.FromSeconds(10)))
            {
                messages.Add(message);
                while (queue.TryTake(out message))
                {
                    messages.Add(message);
                }
                Interlocked.Increment(ref _cursor);
            }
            return "{\"C\":\"" + Interlocked.Read(ref _cursor) + "\",\"M\":[" + string.Join(",", messages) + "]}";
        }

        private int Tell(bool stopWatcher)
        {
            var queues = _connections.Values.ToList();
            queues.ForEach(q => q.Add("{\"H\":\"SyncHub\",\"M\":\"manageSyncWatcher\",\"A\":[" + (stopWatcher ? "true" : "false") + "]}"));
            return queues.Count;
        }
    }
}
