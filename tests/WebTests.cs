using System;
using System.Diagnostics;
using System.Reactive.Threading.Tasks;
using System.Threading;
using GameServer;
using log4net;
using org.ElvoMex.Internal.Transports;
using SolreTec.Internal.Proto.GalleNo;
using SolreTec.WebInternal;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class WebTests
    {
        private static GameServerStandIn Serve(string query)
        {
            var server = new GameServerStandIn();
            Application.absoluteURL = $"{server.Url}index.html?{query}";
            GalleNoTools.LoadInfo();
            return server;
        }

        /// <summary>
        /// Polls every 10 ms and runs frame before each sleep. After 5000 ms it fails through
        /// Assert.True. A condition that is already true returns without calling frame.
        /// </summary>
        private static void WaitFor(Func<bool> condition, Action frame = null)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
                frame?.Invoke();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Blocks on the reply for an empty request with the action "spin".
        /// </summary>
        private static PWebModuleResponse Send(IWebGameClient client, string game) =>
            client.Request(new PWebModuleRequest(), "spin", game).ToTask().Result;

        [Fact]
        public void HttpModuleFillsTheRequestPostsItAndKeepsWorkingAfterAReset()
        {
            using GameServerStandIn server = Serve("billing_name=bill&currency=EUR");
            var client = new WebGameClientHttpModule("t1", session: "s1");
            var request = new PWebModuleRequest { Token = "own", Trx = "trx" };

            // Token and Trx set by the caller are kept. Currency comes from the query, Game from
            // the argument and Session from the constructor.
            PWebModuleResponse reply = client.Request(request, "spin", "g1").ToTask().Result;
            Assert.False(reply.IsExpired);
            Assert.Equal("/v1/generator/g1", reply.GeneratorInfo.GeneratorWsUrl);
            Assert.Equal(("own", "EUR", "g1", "trx", "s1"), (request.Token, request.Currency, request.Game, request.Trx, request.Session));
            // billing_name "bill" plus the action "spin" gives the recorded path
            // /v1/api/bill/spin.
            Assert.True(server.ModuleRequests.TryDequeue(out string path));
            Assert.Equal("/v1/api/bill/spin", path);

            // After a reset the client still answers. An empty request gets the constructor token
            // "t1" and a generated GUID for Trx.
            client.ResetConnect();
            request = new PWebModuleRequest();
            Assert.False(client.Request(request, "spin", "g2").ToTask().Result.IsExpired);
            Assert.Equal("t1", request.Token);
            Assert.True(Guid.TryParse(request.Trx, out _));
            client.Dispose();
        }

        [Fact]
        public void ARequestThatGetsNoAnswerComesBackExpired()
        {
            var gone = new GameServerStandIn();
            gone.Dispose();
            Assert.True(Send(new WebGameClientHttpModule("t1", gone.Url), "g1").IsExpired);
        }

        [Fact]
        public void GameModuleOpensSwitchesAndClosesItsSocketsAndHandsEventsOnInUpdate()
        {
            using GameServerStandIn server = Serve("billing_name=bill");
            int events = 0;
            var client = new WebGameClientModule("t1", _ => events++);
            // Constructing the module opens the events socket, whose path is built from the
            // billing name and the token.
            WaitFor(() => server.OpenSockets is ["/v1/events/bill/t1"]);
            // The pause would expose any event delivered without Update; events reach the callback
            // only once Update is pumped.
            Thread.Sleep(100);
            Assert.Equal(0, events);
            WaitFor(() => events == 1, () => client.Update(0.02f));

            // Each game opens its own generator socket, which replaces the previous one. An empty
            // game name closes the socket without opening a new one.
            Send(client, "g1");
            WaitFor(() => server.OpenSockets is ["/v1/events/bill/t1", "/v1/generator/g1"]);
            WaitFor(() => events == 2, () => client.Update(0.02f));
            Send(client, "g2");
            WaitFor(() => server.OpenSockets is ["/v1/events/bill/t1", "/v1/generator/g2"]);
            Send(client, "");
            WaitFor(() => server.OpenSockets is ["/v1/events/bill/t1"]);

            Send(client, "g3");
            WaitFor(() => server.OpenSockets.Length == 2);
            // DisposeGameModules closes only the generator socket, and Dispose then closes the
            // events socket.
            client.DisposeGameModules();
            WaitFor(() => server.OpenSockets is ["/v1/events/bill/t1"]);
            client.Dispose();
            WaitFor(() => server.OpenSockets.Length == 0);
        }

        [Fact]
        public void GameModuleOpensNoSocketWithTheDashPrefix()
        {
            using GameServerStandIn server = Serve("billing_name=bill&ws_prefix=-");
            var client = new WebGameClientModule("t1", null);
            // With the "-" prefix the request still succeeds, but no socket opens.
            Assert.False(Send(client, "g1").IsExpired);
            Thread.Sleep(200);
            Assert.Empty(server.OpenSockets);
            client.Dispose();
        }

        [Fact]
        public void TcpClientSendsARequestAndNeedsAGuidTrx()
        {
            using GameServerStandIn server = Serve("");
            int events = 0;
            var client = new WebTcpClient { OnReceiveResponse = _ => events++ };
            client.Init(new TcpConfig { WebSocketPath = "/v1/generator/g1", WebSocketDebugUrl = server.Url },
                LogManager.GetLogger("Tests"));
            client.Send(new PWebModuleRequest { Trx = Guid.NewGuid().ToString() });
            // One send is expected to produce two OnReceiveResponse calls, delivered while Update
            // is pumped.
            WaitFor(() => events == 2, () => client.Update(0.02f));
            // A Trx that is not a GUID makes Send throw right away.
            Assert.Throws<FormatException>(() => client.Send(new PWebModuleRequest { Trx = "not a guid" }));
            client.Dispose();
        }
    }
}
