/*
 * Web game client over HTTP. The constructor settles a session and builds the HTTP client, and
 * each Request fills missing token, currency and game fields before sending to the named module.
 * ResetConnect rebuilds the HTTP client with the same session. Dispose releases game modules first
 * and then the client, while the empty Update and DisposeGameModules are hooks for subclasses.
 */
using System;
using log4net;
using org.ElvoMex.Core.Settings;
using org.ElvoMex.Internal.Http;
using org.ElvoMex.Internal.Transports;
using SolreTec.Internal.Proto.GalleNo;
using UniRx;
using UnityEngine;
using ILog = log4net.ILog;
using Global = org.ElvoMex.Tools.GlobalModelFields;

namespace SolreTec.WebInternal
{
    public class WebGameClientHttpModule : IWebGameClient
    {
        public string Token;

        protected HttpWebClient _httpClient;
        protected string _clientBaseUrl;
        protected string _session;
        
        protected int Dkf => GlobalModel.GetInt("Dkf", 1);
        protected bool IsDebugMode => GlobalModel.GetBool("IsDebugMode", true);
        protected ILog Logger = LogManager.GetLogger("Internal");
        
        public WebGameClientHttpModule(string token, string clientBaseUrl = null, string session = null)
        {
            // Without a session, one GUID is made here and reused for the life of the module,
            // including across ResetConnect.
            if (string.IsNullOrEmpty(session))
            {
                session = Guid.NewGuid().ToString();
            }
            _session = session;
            
            Token = token;
            _clientBaseUrl = clientBaseUrl;
            // The color tags are Unity rich text for the console.
            Logger.Info($"<color=blue>Base URL: {_clientBaseUrl}</color>");
            
            InitHttpClient();
        }

        public virtual IObservable<PWebModuleResponse> Request(PWebModuleRequest gameRequest, string gameModule, string gameSlug)
        {
            return _httpClient.Request(PrepareRequest(gameRequest, gameSlug), gameModule);
        }
        
        public virtual void Update(float time)
        {
            
        }

        public virtual void Dispose()
        {
            DisposeGameModules();
            _httpClient?.Dispose();
        }

        public virtual void DisposeGameModules()
        {
        }

        public void ResetConnect()
        {
            // Subclasses release their per-game connections here before the HTTP client is
            // replaced.
            DisposeGameModules();
            InitHttpClient();
        }

        private void InitHttpClient()
        {
            string url = Application.absoluteURL;
            // An explicit base URL wins; otherwise the page's own URL is the base.
            url = !string.IsNullOrEmpty(_clientBaseUrl) ? _clientBaseUrl : url;
            // ApiPath and BillingName are read now, so later changes take effect only on
            // ResetConnect. With the defaults v1/api and demobill, the path part is
            // v1/api/demobill/.
            HttpConfig config = new HttpConfig()
            {
                Url = WebHelper.CombineHttpUrl($"{Global.Internal.ApiPath}/{Global.Internal.BillingName}/", url),
                Debug = IsDebugMode,
            };

            // The previous client, if any, is disposed before the new one replaces it.
            _httpClient?.Dispose();
            // The final true is the cancelAllOnSceneChange flag.
            _httpClient = new HttpWebClient(config, LogManager.GetLogger("HTTP"), _session, true);
        }
        
        protected PWebModuleRequest PrepareRequest(PWebModuleRequest request, string gameSlug)
        {
            // Fields the caller set are kept; only empty ones take the module's token, the global
            // currency or the slug. The request object is changed in place and then returned.
            if (string.IsNullOrEmpty(request.Token))
            {
                request.Token = Token;
            }

            if (string.IsNullOrEmpty(request.Currency))
            {
                request.Currency = Global.Internal.Currency;
            }
            
            if (string.IsNullOrEmpty(request.Game))
            {
                request.Game = gameSlug;
            }
            return request;
        }
    }
}
