// Replacement of the org.ElvoMex framework's web stack, which no registry serves: protobuf packing,
// an HTTP client for protobuf requests, a websocket transport and a requester over it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.WebSockets;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using log4net;
using org.ElvoMex.Internal.Tools;
using org.ElvoMex.Internal.Transports;
using UnityEngine;

namespace org.ElvoMex.Internal.Tools
{
    public class SimplePacker<T> where T : IMessage<T>
    {
        public byte[] Pack(T message) => message.ToByteArray();
    }

    public class SimpleUnPacker<T> where T : IMessage<T>, new()
    {
        private static readonly MessageParser<T> Parser = new MessageParser<T>(() => new T());

        public T UnPack(byte[] data) => Parser.ParseFrom(data);
    }
}

namespace org.ElvoMex.Internal.Http
{
    public class HttpConfig
    {
        public string Url { get; set; }
        public bool Debug { get; set; }
    }

    public static class WebHelper
    {
        /// <summary>
        /// The url's scheme and host, then path.
        /// </summary>
        public static string CombineHttpUrl(string path, string url) =>
            new Uri(url).GetLeftPart(UriPartial.Authority) + "/" + path.TrimStart('/');
    }

    /// <summary>
    /// Posts packed requests to Url + module. A request that gets no answer ends with a new
    /// response passed through SetExpiredStatus. There are no scenes here, so
    /// cancelAllOnSceneChange is only kept.
    /// </summary>
    public abstract class HttpProtoClient<TRequest, TResponse> : IDisposable
        where TRequest : IMessage<TRequest> where TResponse : IMessage<TResponse>, new()
    {
        private readonly HttpConfig _config;
        private readonly ILog _logger;
        private readonly SimplePacker<TRequest> _packer;
        private readonly SimpleUnPacker<TResponse> _unpacker;
        private readonly HttpClient _client = new HttpClient();
        private readonly CancellationTokenSource _cancel = new CancellationTokenSource();

        protected HttpProtoClient(HttpConfig config, ILog logger, SimplePacker<TRequest> packer,
            SimpleUnPacker<TResponse> unpacker, bool cancelAllOnSceneChange)
        {
            _config = config;
            _logger = logger;
            _packer = packer;
            _unpacker = unpacker;
        }

        protected virtual TRequest Prepare(TRequest request) => request;

        protected abstract void SetExpiredStatus(TResponse response);

        public IObservable<TResponse> Request(TRequest request, string module) =>
            Post(Prepare(request), _config.Url + module).ToObservable();

        private async Task<TResponse> Post(TRequest request, string url)
        {
            if (_config.Debug) _logger.Debug($"POST {url}: {request}");
            try
            {
                using var content = new ByteArrayContent(_packer.Pack(request));
                using HttpResponseMessage reply = await _client.PostAsync(url, content, _cancel.Token);
                reply.EnsureSuccessStatusCode();
                return _unpacker.UnPack(await reply.Content.ReadAsByteArrayAsync(_cancel.Token));
            }
            catch (Exception e) when (e is HttpRequestException or OperationCanceledException or ObjectDisposedException)
            {
                _logger.Warn($"No answer from {url}: {e.Message}");
                var expired = new TResponse();
                SetExpiredStatus(expired);
                return expired;
            }
        }

        public void Dispose()
        {
            _cancel.Cancel();
            _client.Dispose();
        }
    }
}

namespace org.ElvoMex.Internal.Transports
{
    public class TcpConfig
    {
        public string WebSocketPath { get; set; }
        public string WebSocketDebugUrl { get; set; }
        public int PingTimeLoopMs { get; set; }
        public bool DebugMode { get; set; }
        public int InsertLenghtToPacket { get; set; }
        public int SendTimeoutMs { get; set; }
    }

    /// <summary>
    /// A websocket whose received messages wait in Received until the owner takes them.
    /// </summary>
    public class WebsocketTransport
    {
        private ClientWebSocket _socket;
        private Task _connect;
        private readonly SemaphoreSlim _sending = new SemaphoreSlim(1);

        public ConcurrentQueue<byte[]> Received { get; } = new ConcurrentQueue<byte[]>();

        public WebSocketState State => _socket?.State ?? WebSocketState.None;

        public void Connect(TcpConfig config)
        {
            Close();
            ClientWebSocket socket = _socket = new ClientWebSocket();
            _connect = socket.ConnectAsync(new Uri(GetUrl(config)), CancellationToken.None);
            _ = Receive(socket, _connect);
        }

        /// <summary>
        /// A path that is not an absolute ws:// or wss:// URL is joined to WebSocketDebugUrl when
        /// set, else to the page URL's host, with http(s) turned into ws(s).
        /// </summary>
        private static string GetUrl(TcpConfig config)
        {
            string path = config.WebSocketPath;
            if (path.StartsWith("ws://") || path.StartsWith("wss://")) return path;
            var host = new Uri(string.IsNullOrEmpty(config.WebSocketDebugUrl) ? Application.absoluteURL : config.WebSocketDebugUrl);
            return (host.Scheme == "https" ? "wss://" : "ws://") + host.Authority + "/" + path.TrimStart('/');
        }

        /// <summary>
        /// Sends once connected; a socket that fails or closes drops the message.
        /// </summary>
        public async Task Send(byte[] data)
        {
            ClientWebSocket socket = _socket;
            Task connect = _connect;
            if (socket == null) return;
            await _sending.WaitAsync();
            try
            {
                await connect;
                await socket.SendAsync(data, WebSocketMessageType.Binary, true, CancellationToken.None);
            }
            catch (Exception e) when (e is WebSocketException or InvalidOperationException or ObjectDisposedException)
            {
            }
            finally
            {
                _sending.Release();
            }
        }

        private async Task Receive(ClientWebSocket socket, Task connect)
        {
            var buffer = new byte[8192];
            try
            {
                await connect;
                while (socket.State == WebSocketState.Open)
                {
                    using var message = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                        message.Write(buffer, 0, result.Count);
                    } while (!result.EndOfMessage);
                    if (result.MessageType == WebSocketMessageType.Close) return;
                    Received.Enqueue(message.ToArray());
                }
            }
            catch (Exception e) when (e is WebSocketException or OperationCanceledException or ObjectDisposedException)
            {
            }
        }

        public void Close()
        {
            if (_socket == null) return;
            _ = Close(_socket, _connect);
            _socket = null;
        }

        /// <summary>
        /// A socket still opening is closed once open, so that the server sees the close.
        /// </summary>
        private static async Task Close(ClientWebSocket socket, Task connect)
        {
            try
            {
                await connect;
                using var timeout = new CancellationTokenSource(1000);
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", timeout.Token);
            }
            catch (Exception e) when (e is WebSocketException or InvalidOperationException or OperationCanceledException)
            {
            }
            finally
            {
                socket.Dispose();
            }
        }
    }
}

namespace org.ElvoMex.Internal
{
    /// <summary>
    /// Sends packed requests over a transport and matches replies to them by trx. Received
    /// messages are handed on only from Update, on the caller's thread.
    /// </summary>
    public abstract class ClientRequester<TRequest, TResponse> : IDisposable
        where TRequest : IMessage<TRequest> where TResponse : IMessage<TResponse>, new()
    {
        private readonly SimplePacker<TRequest> _packer;
        private readonly SimpleUnPacker<TResponse> _unpacker;
        private readonly WebsocketTransport _transport;
        private readonly Dictionary<ByteString, (AsyncSubject<TResponse> Reply, float Deadline)> _pending =
            new Dictionary<ByteString, (AsyncSubject<TResponse>, float)>();
        private ILog _logger;
        private float _time;
        private float _nextPing;

        protected ClientRequester(SimplePacker<TRequest> packer, SimpleUnPacker<TResponse> unpacker,
            WebsocketTransport transport)
        {
            _packer = packer;
            _unpacker = unpacker;
            _transport = transport;
        }

        public TcpConfig Config { get; private set; }

        /// <summary>
        /// Takes each received message that has no trx.
        /// </summary>
        protected Action<TResponse> OnReceive { get; set; }

        protected virtual TRequest PingRequest => default;

        protected abstract ByteString GetTrx(TRequest request);
        protected abstract ByteString GetTrx(TResponse response);
        protected abstract void SetExpiredStatus(TResponse response);

        /// <summary>
        /// Connects, again when the path changes or the socket is neither open nor opening.
        /// </summary>
        public void Init(TcpConfig config, ILog logger)
        {
            bool samePath = Config?.WebSocketPath == config.WebSocketPath;
            Config = config;
            _logger = logger;
            _nextPing = _time + config.PingTimeLoopMs / 1000f;
            if (samePath && _transport.State is WebSocketState.Open or WebSocketState.Connecting) return;
            _transport.Connect(config);
        }

        public bool IsConnected() => _transport.State == WebSocketState.Open;

        /// <summary>
        /// Ends with the reply whose trx matches, or after SendTimeoutMs (when above 0) with an
        /// expired response.
        /// </summary>
        protected IObservable<TResponse> ObservableSend(TRequest request)
        {
            var reply = new AsyncSubject<TResponse>();
            _pending[GetTrx(request)] = (reply, Config.SendTimeoutMs > 0 ? _time + Config.SendTimeoutMs / 1000f : float.MaxValue);
            _ = _transport.Send(_packer.Pack(request));
            return reply;
        }

        /// <summary>
        /// Hands on the received messages, ends the requests out of time and sends the ping.
        /// </summary>
        public void Update(float time)
        {
            _time += time;
            while (_transport.Received.TryDequeue(out byte[] data))
            {
                TResponse response = _unpacker.UnPack(data);
                if (Config.DebugMode) _logger.Debug($"Received: {response}");
                ByteString trx = GetTrx(response);
                if (trx == null) OnReceive?.Invoke(response);
                else if (_pending.Remove(trx, out var pending)) Complete(pending.Reply, response);
            }
            foreach (var expired in _pending.Where(pending => pending.Value.Deadline <= _time).ToList())
            {
                _pending.Remove(expired.Key);
                var response = new TResponse();
                SetExpiredStatus(response);
                Complete(expired.Value.Reply, response);
            }
            if (Config.PingTimeLoopMs > 0 && _time >= _nextPing)
            {
                _nextPing = _time + Config.PingTimeLoopMs / 1000f;
                TRequest ping = PingRequest;
                if (ping != null) _ = _transport.Send(_packer.Pack(ping));
            }
        }

        private static void Complete(AsyncSubject<TResponse> reply, TResponse response)
        {
            reply.OnNext(response);
            reply.OnCompleted();
        }

        public void Dispose() => _transport.Close();
    }
}
