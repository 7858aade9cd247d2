/*
 * Checks X.Forms' RequestDispatcher, mostly over a FakeLink whose sent messages and incoming text
 * the tests control. A reply is matched to its request by requestId, and an event without one goes
 * to the parser registered for its cmd. A batch is split and handled message by message.
 * ConnectionMonitorService's connected and authorized state decides, through each request's
 * strategy, whether it is sent, rejected or held. Losing the link, a timeout or CancelRequest end
 * pending requests. One test sends to a real server link built with LinkTests.Service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Error;
using Sybenia.Server.Message.Client.Json.Current.Lobby;
using Sybenia.ServerStandIn;
using X.Forms.Connection;
using X.Forms.Core;
using X.Forms.Core.Connection;
using Xunit;

namespace Sybenia.Tests.XForms
{
    /// <summary>What a ServerTime request may get back.</summary>
    public class TimeReply
    {
        /// <summary>
        /// Set when the reply is serverTimeOk; it stays null when the error arrives instead.
        /// </summary>
        public ServerTime.OnSuccess Ok;
        public UnknownRequestError Unknown;
    }

    [Collection("XForms")]
    public class DispatchTests
    {
        /// <summary>
        /// A ServerTime request that accepts exactly two reply types, with an optional strategy and
        /// a timeout in seconds. A reply of any other cmd carrying its id faults the task with
        /// InvalidOperationException.
        /// </summary>
        static RequestInfoAsync<TimeReply> TimeRequest(IRequestVerifyStrategy strategy = null, double timeout = 5)
        {
            return new RequestInfoAsync<TimeReply>(new ServerTime(), strategy, TimeSpan.FromSeconds(timeout), typeof(ServerTime.OnSuccess), typeof(UnknownRequestError));
        }

        static (FakeLink, ConnectionMonitorService, RequestDispatcher) Dispatcher(bool connected = true, bool authorized = false)
        {
            var link = new FakeLink();
            var monitor = new ConnectionMonitorService();
            // The monitor reads the state through the two getters, so the captured flags decide
            // whether the dispatcher sees a connected or authorized link.
            monitor.OnStateChanged(() => connected, () => authorized);
            return (link, monitor, new RequestDispatcher(link, monitor, 5, 0));
        }

        /// <summary>
        /// The requestId of the last message the link sent.
        /// </summary>
        static string SentId(FakeLink link) => (string)JObject.Parse(link.Sent.Last())["requestId"];

        [Fact]
        public async Task TheServerAnswersARequestWithUnknownRequest()
        {
            var server = await StandInServer.StartAsync();
            // The app's communication service, pointed at the server and given a new
            // XAppLifecycleService.
            var service = LinkTests.Service(server, new XAppLifecycleService());
            var connected = false;
            service.OnConnected += () => connected = true;

            try
            {
                // OnStart opens the link; requests are sent only after OnConnected fires.
                service.OnStart();
                Assert.True(await XFormsFixture.WaitUntil(() => connected), "connected");

                // VerifyIfConnectedStrategy allows sending because the link is connected.
                var request = TimeRequest(new VerifyIfConnectedStrategy());
                service.Api.Dispatch(request);
                var reply = await request.Task.WaitAsync(TimeSpan.FromSeconds(5));

                Assert.Null(reply.Ok);
                Assert.Equal("Error.unknownRequest", reply.Unknown.cmd);
                // The server's error names the request's own id, so it completes this request.
                Assert.Equal(request.Id.ToString(), reply.Unknown.requestId);
            }
            finally
            {
                // Shut in a finally, so the link and server close even when an assert fails.
                await LinkTests.Shut(service, server);
            }
        }

        [Fact]
        public async Task RepliesGoByRequestIdEventsByCmdAndBatchesOneByOne()
        {
            var (link, _, dispatcher) = Dispatcher();
            var closed = new List<string>();
            // Lobby.roomClosed carries no requestId, so it reaches this parser by its cmd.
            dispatcher.RegisterEvent(new ResponseParser<RoomClosed>("Lobby.roomClosed", e => closed.Add(e.roomId)), "Lobby.roomClosed");

            var first = TimeRequest();
            dispatcher.Dispatch(first);
            // The request goes out as Service.serverTime with its Id as the requestId.
            Assert.Equal("Service.serverTime", (string)JObject.Parse(link.Sent.Last())["cmd"]);
            Assert.Equal(first.Id.ToString(), SentId(link));

            // A reply with the matching requestId completes the request, with timestamp 7 in Ok.
            link.Receive("{\"cmd\":\"Service.serverTimeOk\",\"requestId\":\"" + first.Id + "\",\"timestamp\":7}");
            Assert.Equal(7, (await first.Task.WaitAsync(TimeSpan.FromSeconds(2))).Ok.timestamp);

            link.Receive("{\"cmd\":\"Lobby.roomClosed\",\"roomId\":\"r1\"}");
            Assert.Equal(new[] { "r1" }, closed);

            var second = TimeRequest();
            var third = TimeRequest();
            dispatcher.Dispatch(second);
            dispatcher.Dispatch(third);
            // A batch is a JSON array of messages, each one a JSON string; one without a cmd is passed over.
            link.Receive(JsonConvert.SerializeObject(new[]
            {
                "{\"cmd\":\"Service.serverTimeOk\",\"requestId\":\"" + second.Id + "\",\"timestamp\":8}",
                "{\"roomId\":\"r0\"}",
                "{\"cmd\":\"Lobby.roomClosed\",\"roomId\":\"r2\"}",
                "{\"cmd\":\"Service.unexpected\",\"requestId\":\"" + third.Id + "\"}"
            }));

            // The batch's first message completes second with 8. The cmd-less one is skipped, so
            // only r2 is added. The unexpected cmd for third's id faults it.
            Assert.Equal(8, (await second.Task.WaitAsync(TimeSpan.FromSeconds(2))).Ok.timestamp);
            Assert.Equal(new[] { "r1", "r2" }, closed);
            await Assert.ThrowsAsync<InvalidOperationException>(() => third.Task.WaitAsync(TimeSpan.FromSeconds(2)));
        }

        [Theory]
        [InlineData(typeof(VerifyIfConnectedStrategy), false, false, "reject")]
        [InlineData(typeof(VerifyIfConnectedOnlyStrategy), true, false, "send")]
        [InlineData(typeof(HoldUntilAuthorizedStrategy), true, false, "hold")]
        public async Task TheStrategySendsRejectsOrHolds(Type strategy, bool connected, bool authorized, string outcome)
        {
            var (link, monitor, dispatcher) = Dispatcher(connected, authorized);
            var request = TimeRequest((IRequestVerifyStrategy)Activator.CreateInstance(strategy));

            dispatcher.Dispatch(request);

            // Something is sent only for "send", and the task faults only for "reject".
            Assert.Equal(outcome == "send", link.Sent.Any());
            Assert.Equal(outcome == "reject", request.Task.IsFaulted);

            if (outcome == "hold")
            {
                // Held until the state lets it go.
                monitor.OnStateChanged(() => true, () => true);
                // Once connected and authorized, the held request goes out under its own id, and
                // its reply completes it.
                Assert.Equal(request.Id.ToString(), SentId(link));
                link.Receive("{\"cmd\":\"Service.serverTimeOk\",\"requestId\":\"" + request.Id + "\",\"timestamp\":1}");
                Assert.Equal(1, (await request.Task.WaitAsync(TimeSpan.FromSeconds(2))).Ok.timestamp);
            }
        }

        [Fact]
        public async Task LosingTheLinkExpiresSentRequestsTheStrategyNoLongerAllows()
        {
            var (link, monitor, dispatcher) = Dispatcher();
            var request = TimeRequest(new VerifyIfConnectedStrategy());
            var always = TimeRequest(new DefaultVerifyStrategy());
            dispatcher.Dispatch(request);
            dispatcher.Dispatch(always);

            // The link drops: connected and authorized both become false.
            monitor.OnStateChanged(() => false, () => false);

            // The request whose strategy needs a connection expires with TimeoutException; the
            // default-strategy request stays pending.
            await Assert.ThrowsAsync<TimeoutException>(() => request.Task.WaitAsync(TimeSpan.FromSeconds(2)));
            Assert.False(always.Task.IsCompleted);
            // CancelRequest finds the pending request and ends it, returning true.
            Assert.True(dispatcher.CancelRequest(always.Task));
        }

        [Fact]
        public async Task TimeoutExpiresARequestAndCancelEndsOne()
        {
            // The monitor reports no link, so the held request waits and the others follow
            // DefaultVerifyStrategy.
            var (link, monitor, dispatcher) = Dispatcher(connected: false);
            var late = TimeRequest(new DefaultVerifyStrategy(), timeout: 0.1);
            var sent = TimeRequest(new DefaultVerifyStrategy());
            var held = TimeRequest(new HoldUntilConnectedStrategy());
            dispatcher.Dispatch(late);
            dispatcher.Dispatch(sent);
            dispatcher.Dispatch(held);

            // Cancelling works on both the sent and the held request; a second cancel of the same
            // task returns false.
            Assert.True(dispatcher.CancelRequest(sent.Task));
            Assert.True(dispatcher.CancelRequest(held.Task));
            Assert.False(dispatcher.CancelRequest(sent.Task));
            Assert.True(sent.Task.IsCanceled);
            Assert.True(held.Task.IsCanceled);

            // The timeout sweep runs every second.
            await Assert.ThrowsAsync<TimeoutException>(() => late.Task.WaitAsync(TimeSpan.FromSeconds(3)));
            // The expiry also reaches the link, which counts it in Expired.
            Assert.True(await XFormsFixture.WaitUntil(() => link.Expired > 0), "the link is told");
        }
    }
}
