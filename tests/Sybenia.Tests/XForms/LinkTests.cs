using System;
using System.Threading.Tasks;
using Sybenia.ServerStandIn;
using X.Forms.Connection;
using X.Forms.Core;
using X.Forms.Core.Connection;
using Xunit;

namespace Sybenia.Tests.XForms
{
    [Collection("XForms")]
    public class LinkTests
    {
        /// <summary>A communication service on the stand-in server, with quick pings and reconnects.</summary>
        internal static CommunicationService<RequestDispatcher> Service(StandInServer server, XAppLifecycleService life)
        {
            // The small delays and timeouts keep each phase well inside the fixture's five-second
            // polling limit.
            var service = new CommunicationService<RequestDispatcher>
            {
                Host = "local",
                LifeCycle = life,
                PingDelay = 0.1,
                PingTimeout = 0.2,
                PingTries = 2,
                ReconnectDelay = 0.1,
                BasicTimeout = 5
            };
            service.Add(new XUrl { Name = "local", Value = server.Url });
            return service;
        }

        /// <summary>Leaves no reconnect loop behind: the next one waits an hour.</summary>
        internal static async Task Shut(CommunicationService<RequestDispatcher> service, StandInServer server)
        {
            // Set before stopping the server, so the disconnect that the stop causes schedules its
            // reconnect an hour away instead of at once.
            service.ReconnectDelay = 3600;
            await server.StopAsync();
            await server.DisposeAsync();
        }

        [Fact]
        public async Task TheServiceConnectsPingsAndReconnects()
        {
            var server = await StandInServer.StartAsync();
            var life = new XAppLifecycleService();
            var service = Service(server, life);
            // Incremented from the service's event handlers and read by the polling conditions
            // below.
            int connected = 0, reconnected = 0, disconnected = 0;
            service.OnConnected += () => connected++;
            service.OnReconnected += () => reconnected++;
            service.OnDisconnected += () => disconnected++;

            try
            {
                service.OnStart();

                // At least three pongs shows the ping cycle has repeated, not just run once after
                // connecting.
                Assert.True(await XFormsFixture.WaitUntil(() => connected == 1 && server.Pongs >= 3), "connected and ponged");
                Assert.True(service.IsConnected);
                Assert.Equal(0, disconnected);

                // The server goes away, and comes back on the same port.
                var port = server.Port;
                await server.StopAsync();
                await server.DisposeAsync();
                Assert.True(await XFormsFixture.WaitUntil(() => disconnected > 0), "disconnected");

                server = await StandInServer.StartAsync(port);
                Assert.True(await XFormsFixture.WaitUntil(() => reconnected > 0 && service.IsConnected), "reconnected");

                // Resume always builds a new link.
                var before = reconnected;
                // Captured so the test can show that resume replaces the Api object rather than
                // reusing it.
                var api = service.Api;
                life.FireAppResume();
                Assert.True(await XFormsFixture.WaitUntil(() => reconnected > before && service.IsConnected), "reconnected on resume");
                Assert.NotSame(api, service.Api);
            }
            finally
            {
                await Shut(service, server);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task PongsKeepTheLinkUnansweredPingsCloseIt(bool answer)
        {
            var link = new FakeLink { AnswerPings = answer };
            string error = null;
            // FakeLink starts with IsOpen true, so the handler is never opened explicitly and
            // begins pinging on its own.
            var ping = new PingConnectionHandler(link, TimeSpan.FromMilliseconds(30), TimeSpan.FromMilliseconds(30), 2, true);
            ping.OnError += e => error = e;

            try
            {
                if (answer)
                {
                    // Five pings means several pong rounds have passed without the handler or the
                    // link closing.
                    Assert.True(await XFormsFixture.WaitUntil(() => link.Pings >= 5), "pings sent");
                    Assert.True(ping.IsOpen);
                    Assert.True(link.IsOpen);
                    Assert.Null(error);
                }
                else
                {
                    Assert.True(await XFormsFixture.WaitUntil(() => error != null), "error raised");
                    Assert.Equal("PONG not received because of server error!", error);
                    Assert.False(link.IsOpen);
                    Assert.False(ping.IsOpen);
                    // With two tries and no pongs, exactly two pings go out before the link is
                    // closed.
                    Assert.Equal(2, link.Pings);
                }
            }
            finally
            {
                ping.Dispose();
            }
        }
        [Fact]
        public async Task AnExpiredRequestNoLongerHoldsThePingsBack()
        {
            var link = new FakeLink { AnswerPings = true };
            var ping = new PingConnectionHandler(link, TimeSpan.FromMilliseconds(20), TimeSpan.FromMilliseconds(20), 2, true);

            try
            {
                // A request with a requestId that no reply ever answers.
                ping.Send("{\"cmd\":\"Service.getServerTime\",\"requestId\":\"never-answered\"}");
                await Task.Delay(150);
                var held = link.Pings;
                await Task.Delay(150);
                // The count stays flat across a further 150 ms, so the outstanding request is
                // holding pings back.
                Assert.Equal(held, link.Pings);

                // OnExpired releases the hold and is passed on to the link, as Expired == 1 shows
                // below.
                ping.OnExpired();
                // Waiting for more than two new pings shows pinging has really resumed, not just
                // finished one in flight.
                Assert.True(await XFormsFixture.WaitUntil(() => link.Pings > held + 2), "pings again");
                Assert.Equal(1, link.Expired);
            }
            finally
            {
                ping.Dispose();
            }
        }
    }
}
