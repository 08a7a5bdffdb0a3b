/*
 * HTTP client for web module requests. Before each send, a request without a transaction id gets a
 * fresh GUID, and a missing session is filled with the one passed in. Values the caller already
 * set are kept.
 */
using System;
using log4net;
using org.ElvoMex.Internal.Http;
using org.ElvoMex.Internal.Tools;
using SolreTec.Internal.Proto.GalleNo;

namespace SolreTec.WebInternal
{
    public class HttpWebClient : HttpProtoClient<PWebModuleRequest, PWebModuleResponse>
    {
        private string _session;
        public HttpWebClient(HttpConfig config, ILog logger, string session, 
            bool cancelAllOnSceneChange = false) 
            : base(config, logger, new SimplePacker<PWebModuleRequest>(), 
                new SimpleUnPacker<PWebModuleResponse>(), cancelAllOnSceneChange)
        {
            // Stored once; every request sent without its own session carries this one.
            _session = session;
        }

        protected override PWebModuleRequest Prepare(PWebModuleRequest request)
        {
            if (string.IsNullOrEmpty(request.Trx))
            {
                // WebTcpClient.GetTrx parses this same GUID string format.
                request.Trx = Guid.NewGuid().ToString();
            }
            if (string.IsNullOrEmpty(request.Session))
            {
                request.Session = _session;
            }
            return base.Prepare(request);
        }

        protected override void SetExpiredStatus(PWebModuleResponse response)
        {
            // Called by the base client; it only marks the response as expired.
            response.IsExpired = true;
        }
    }
}
