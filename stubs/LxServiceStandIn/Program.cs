// Stand-in for the firm's document web service (LxServices.svc) and its SignalR hub, on this machine.
namespace LxServiceStandIn
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Stand-in for the firm's document web service and its hub: listens on
    /// http://127.0.0.1:5080/ (or the port given as first argument), serves the service at
    /// /ws/LxServices.svc/ and /test/LxServices.svc/ and the hub under /signalr, and logs one
    /// line per request.
    /// </summary>
    public static class Program
    {
        private static LxService _service;

        private static SyncHub _hub;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var data = StandInData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin-data.json"));
            _service = new LxService(data, new BlobStore());
            _hub = new SyncHub();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("LxServiceStandIn listening on http://127.0.0.1:{0}/ (ws/ and test/LxServices.svc/, signalr/, hub/watcher/stop|start)", port);
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            int status = 200;
            string answer;
            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var segments = request.RawUrl.Split('?')[0].Split('/').Skip(1).Select(Uri.UnescapeDataString).ToArray();
                bool isService = segments.Length > 2 && (segments[0] == "ws" || segments[0] == "test") && segments[1].Equals("LxServices.svc", StringComparison.OrdinalIgnoreCase);
                answer = isService ? _service.Answer(segments[2], segments.Skip(3).ToArray(), body) : _hub.Answer(request, body);
                if (answer == null)
                {
                    status = 404;
                    answer = "Not found";
                }
            }
            catch (Exception e)
            {
                status = 500;
                answer = e.Message;
            }
            Console.WriteLine("{0:HH:mm:ss} {1} {2} -> {3}", DateTime.Now, request.HttpMethod, request.RawUrl, status);
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to answer.
            }
        }
    }
}
