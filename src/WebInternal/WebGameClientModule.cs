/*
 * Adds two websocket clients to the HTTP module, and both feed events to one callback. The event
 * client opens in the constructor on a path built from the billing name and token. The generator
 * client is opened, moved or closed after each HTTP response that carries generator info. A socket
 * prefix of "-" turns both off; ResetConnect drops only the generator client, and Dispose closes
 * everything.
 */
using System;
using log4net;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Settings;
using org.ElvoMex.Internal.Http;
using org.ElvoMex.Internal.Transports;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using SolreTec.Internal.Proto.GalleNo;
using UniRx;
using UnityEngine;
using ILog = log4net.ILog;
using Global = org.ElvoMex.Tools.GlobalModelFields;

namespace SolreTec.WebInternal
{
    public class WebGameClientModule : WebGameClientHttpModule
    {
        private WebTcpClient _generatorClient;
        private WebTcpClient _eventClient;
        private Action<PWebModuleEvent> _onReceiveCallback;

        /// <summary>
        /// The prefix is read on each check, so a later change affects only clients set up
        /// afterwards.
        /// </summary>
        protected bool IsTcpEnable => Global.Internal.WsPrefix != "-";

        public WebGameClientModule(string token, Action<PWebModuleEvent> onReceiveCallback, string clientBaseUrl = null, string session = null)
            : base(token, clientBaseUrl, session)
        {
            // Stored before the event client is created, so the handler it forwards to is already
            // in place.
            _onReceiveCallback = onReceiveCallback;
            if (IsTcpEnable)
            {
                CheckAndInitClient(ref _eventClient, $"/v1/events/{Global.Internal.BillingName}/{Token}");
            }
        }

        public override IObservable<PWebModuleResponse> Request(PWebModuleRequest gameRequest, string gameModule, string gameSlug)
        {
            // Runs inside Select, so the check happens for each emitted response and only once the
            // observable is subscribed.
            return _httpClient.Request(PrepareRequest(gameRequest, gameSlug), gameModule)
                .Select(res =>
                {
                    if (IsTcpEnable && res.GeneratorInfo != null)
                    {
                        // An empty generator URL closes the generator client; a non-empty one
                        // opens it, or keeps it if it is already connected there.
                        CheckAndInitClient(ref _generatorClient, res.GeneratorInfo.GeneratorWsUrl);
                    }

                    return res;
                });
        }

        private void CheckAndInitClient(ref WebTcpClient client, string wsUrl)
        {
            if (string.IsNullOrEmpty(wsUrl))
            {
                TryDisposeTcpClient(ref client);
            }
            else
            {
                // Prefix and path are joined as plain strings: prefix P and path
                // /v1/events/demobill/T give P/v1/events/demobill/T.
                TryInitTcpClient(ref client, Global.Internal.WsPrefix + wsUrl);
            }
        }

        public override void Update(float time)
        {
            // Forwards the frame time to both clients, skipping any that is not open.
            _generatorClient?.Update(time);
            _eventClient?.Update(time);
        }

        public override void Dispose()
        {
            // base.Dispose calls the overridden DisposeGameModules, so the generator client closes
            // first, then the HTTP client, then the event client.
            base.Dispose();
            TryDisposeTcpClient(ref _eventClient);
        }

        public override void DisposeGameModules()
        {
            // The event client is not touched here, so it survives ResetConnect.
            TryDisposeTcpClient(ref _generatorClient);
        }

        protected virtual TcpConfig GetTcpConfig(string wsPath)
        {
            // Virtual so subclasses can change socket settings. Pings run every 2000 ms, and the
            // client base URL doubles as the debug socket URL.
            return new TcpConfig()
            {
                WebSocketPath = wsPath,
                WebSocketDebugUrl = _clientBaseUrl,
                PingTimeLoopMs = 2000,
                DebugMode = IsDebugMode,
                InsertLenghtToPacket = 0,
                SendTimeoutMs = 0
            };
        }

        private void TryInitTcpClient(ref WebTcpClient client, string path, bool force = false)
        {
            bool isTheSamePath = client?.Config?.WebSocketPath == path;
            // A connected client already on this path is left alone, so repeated responses with
            // the same generator URL do not reconnect.
            if (!force && client != null && client.IsConnected() && isTheSamePath) return;
            
            Logger.Info($"Init ws client on {path}");
            
            // An existing client object is reused and re-initialised with a new config, and it
            // keeps its receive handler.
            if (client == null)
            {
                client = new WebTcpClient()
                {
                    OnReceiveResponse = OnReceiveResponse,
                };
            }
            client.Init(GetTcpConfig(path), Logger);
        }

        private void OnReceiveResponse(PWebModuleEvent response)
        {
            // Both clients end up here, so the callback cannot tell which socket an event came
            // from.
            _onReceiveCallback?.Invoke(response);
        }

        private void TryDisposeTcpClient(ref WebTcpClient client)
        {
            if (client == null) return;
            
            Logger.Info($"Dispose ws client");
            
            client.Dispose();
            // Cleared through ref, so the field itself becomes null and later checks see no
            // client.
            client = null;
        }
    }
}
