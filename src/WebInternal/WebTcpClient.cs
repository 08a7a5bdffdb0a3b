/*
 * Websocket requester for web module requests. Requests are packed and sent over a websocket
 * transport, and incoming events are unpacked and passed to OnReceiveResponse. Pings come from the
 * optional request factory.
 */
using System;
using Google.Protobuf;
using log4net;
using org.ElvoMex.Internal;
using org.ElvoMex.Internal.Tools;
using org.ElvoMex.Internal.Transports;
using SolreTec.Internal.Proto.GalleNo;
using UnityEngine;

namespace SolreTec.WebInternal
{
    public class WebTcpClient : ClientRequester<PWebModuleRequest, PWebModuleEvent>
    {
        private Func<PWebModuleRequest> _pingRequestFunc;
        /// <summary>
        /// Read at each event, so it can be assigned after construction.
        /// </summary>
        public Action<PWebModuleEvent> OnReceiveResponse { get; set; }

        public WebTcpClient(Func<PWebModuleRequest> pingRequestFunc = null) 
            : base(new SimplePacker<PWebModuleRequest>(), new SimpleUnPacker<PWebModuleEvent>(), new WebsocketTransport())
        {
            _pingRequestFunc = pingRequestFunc;

            // Routes base receives through UnpackResponse, so a later change to OnReceiveResponse
            // still takes effect.
            OnReceive = UnpackResponse;
        }
        
        protected override ByteString GetTrx(PWebModuleRequest request)
        {
            // Trx must hold a GUID string, or Guid.Parse throws. The transaction id is that GUID's
            // 16 bytes.
            return ByteString.CopyFrom(Guid.Parse(request.Trx).ToByteArray());
        }

        protected override ByteString GetTrx(PWebModuleEvent response)
        {
            // Events carry no transaction id.
            return null;
        }

        protected override void SetExpiredStatus(PWebModuleEvent response)
        {
        }

        /// <summary>
        /// Null when no factory was passed, as with the clients WebGameClientModule creates.
        /// </summary>
        protected override PWebModuleRequest PingRequest => _pingRequestFunc?.Invoke();

        public IObservable<PWebModuleEvent> Send(PWebModuleRequest request)
        {
            return ObservableSend(request);
        }
        
        private void UnpackResponse(PWebModuleEvent response)
        {
            OnReceiveResponse?.Invoke(response);
        }
    }
}
