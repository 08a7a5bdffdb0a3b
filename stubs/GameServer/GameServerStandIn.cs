// Stand-in of the game server, which is not rebuilt here: on loopback it answers module requests
// over HTTP and opens the event and generator websockets, each sending one event when it opens and
// one for each request it receives. It keeps no game.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using SolreTec.Internal.Proto.GalleNo;

namespace GameServer
{
    public sealed class GameServerStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<WebSocket, string> _sockets = new ConcurrentDictionary<WebSocket, string>();

        /// <summary>
        /// Listens on 127.0.0.1 at port, or at a free port when port is 0.
        /// </summary>
        public GameServerStandIn(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _ = Serve();
        }

        public string Url { get; }

        /// <summary>
        /// The paths of the module requests answered, in order.
        /// </summary>
        public ConcurrentQueue<string> ModuleRequests { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// The paths of the websockets open now.
        /// </summary>
        public string[] OpenSockets => _sockets.Values.OrderBy(path => path).ToArray();

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception e) when (e is HttpListenerException or ObjectDisposedException)
                {
                    return;
                }
                _ = Handle(context);
            }
        }

        private async Task Handle(HttpListenerContext context)
        {
            string path = context.Request.Url!.AbsolutePath;
            if (context.Request.IsWebSocketRequest && (path.StartsWith("/v1/events/") || path.StartsWith("/v1/generator/")))
            {
                await ServeSocket(context, path);
            }
            else if (context.Request.HttpMethod == "POST" && path.Split('/', StringSplitOptions.RemoveEmptyEntries).Length >= 3)
            {
                // /{ApiPath}/{BillingName}/{module}
                await Answer(context, path);
            }
            else
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        private async Task Answer(HttpListenerContext context, string path)
        {
            PWebModuleRequest request = PWebModuleRequest.Parser.ParseFrom(context.Request.InputStream);
            ModuleRequests.Enqueue(path);
            var response = new PWebModuleResponse
            {
                GeneratorInfo = new PGeneratorInfo
                {
                    GeneratorWsUrl = request.Game == "" ? "" : $"/v1/generator/{request.Game}"
                }
            };
            byte[] body = response.ToByteArray();
            context.Response.ContentLength64 = body.Length;
            await context.Response.OutputStream.WriteAsync(body);
            context.Response.Close();
        }

        private async Task ServeSocket(HttpListenerContext context, string path)
        {
            WebSocket socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
            _sockets[socket] = path;
            try
            {
                await SendEvent(socket);
                var buffer = new byte[8192];
                while (true)
                {
                    WebSocketReceiveResult result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        return;
                    }
                    if (result.EndOfMessage) await SendEvent(socket);
                }
            }
            catch (Exception e) when (e is WebSocketException or ObjectDisposedException)
            {
            }
            finally
            {
                _sockets.TryRemove(socket, out _);
                socket.Dispose();
            }
        }

        private static Task SendEvent(WebSocket socket) =>
            socket.SendAsync(new PWebModuleEvent().ToByteArray(), WebSocketMessageType.Binary, true, CancellationToken.None);

        public void Dispose()
        {
            try
            {
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
                // Closing a connection whose websocket its handler has already disposed throws.
            }
            foreach (WebSocket socket in _sockets.Keys) socket.Abort();
        }
    }
}
