/*
 * Checks how the running app routes deep links and pushes through ExternalNavigationService. Each
 * test starts the app through SplashActivity with AppStartTest.Start, then hands MainActivity new
 * intents with DispatchNewIntent. A link either opens a page on the navigation stack, asks the
 * server for a replay, is passed to the payment or shop event, or is printed when nothing reads
 * it. A push reaches the app either as a JSON string extra or as a push kept in IPushData, and the
 * next intent picks it up.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.Pages.Broadcast;
using Sybenia.Mobile.Core.Services.Navigation.External;
using Sybenia.Mobile.Core.Services.Shop;
using Sybenia.Mobile.Core.Services.Videos;
using Sybenia.Mobile.Droid.Renderers.Pages.Broadcast;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Sybenia.Tests.Droid.Start
{
    /// <summary>Deep links and pushes, at a cold start (the launch intent) or to the running app (a new intent).</summary>
    [Collection("XForms")]
    public class DeepLinkTests : AppStartTest
    {
        /// <summary>
        /// Intent extra that carries a push as JSON; the "link" field of that JSON is opened.
        /// </summary>
        const string PushExtra = "PUSH_RECEIVE_EVENT";

        [Fact]
        public async Task ABroadcastLinkShowsItsStreamAReplayLinkAsksTheServerForTheRecording()
        {
            // Cold start: the broadcast link is the launch intent's data, and its page becomes the
            // only page on the stack.
            var main = Start("https://streamapp.example/broadcast/b1");

            var page = Assert.IsType<BroadcastPage>(Assert.Single(Pages));
            Assert.Equal("b1", page.StreamId);
            var renderer = Assert.IsType<BroadcastPageRenderer>(Platform.GetRenderer(page));
            // The page's renderer has been laid out to 1080 by 1920.
            Assert.Equal((1080, 1920), (renderer.Width, renderer.Height));

            // The replay link reaches the running activity as a new intent;
            // ExternalNavigationService.Replay completes once the server answers, and the wait is
            // capped at 5 seconds.
            main.DispatchNewIntent(View("https://income.streamapp.example/replay/r9"));
            var reply = await FabIoC.Service<ExternalNavigationService>().Replay.WaitAsync(TimeSpan.FromSeconds(5));

            // The stand-in server serves no recordings: it answers this Replay.get (of r9) with Error.unknownRequest.
            Assert.Equal("r9", reply.Request.id);
            // The error is tied to the Replay.get request through the same requestId.
            Assert.Equal(reply.Request.requestId, reply.Unknown.requestId);
            Assert.Equal("Unknown request: Replay.get", reply.Unknown.text);
        }

        [Fact]
        public Task ALinkNotReadIsPrintedAndReturnLinksReachOnlyTheirOwnService()
        {
            var main = Start();
            var payments = new List<string>();
            var shop = new List<Uri>();
            // Kept in locals because removing a handler needs the same delegate that was added.
            Action<string> onPayment = payments.Add;
            Action<Uri> onShop = shop.Add;
            FabIoC.Service<VideoPurchaseService>().PaymentReturned += onPayment;
            FabIoC.Service<ShopService>().ShopReturned += onShop;

            // Printed captures the console while all four links are dispatched.
            var printed = Printed(() =>
            {
                // Only the first link reaches no service and is printed. The payment return gives
                // "succeeded" and the income exit gives "exit" to PaymentReturned, and the shop
                // link goes to ShopReturned unchanged.
                foreach (var link in new[] { "https://streamapp.example/live/x", "https://income.streamapp.example/stripe?status=succeeded", "income.sybenia://exit", "fab-shop://checkout/done" })
                {
                    main.DispatchNewIntent(View(link));
                }
            });

            // Removed before the asserts, so the handlers stay out of later tests.
            FabIoC.Service<VideoPurchaseService>().PaymentReturned -= onPayment;
            FabIoC.Service<ShopService>().ShopReturned -= onShop;
            Assert.Contains("ExternalNavigationService: Can't proccess data: https://streamapp.example/live/x", printed);
            Assert.Equal(new[] { "succeeded", "exit" }, payments);
            Assert.Equal("fab-shop://checkout/done", Assert.Single(shop).OriginalString);
            // None of the four links opened a page.
            Assert.Empty(Pages);
            return Task.CompletedTask;
        }

        [Fact]
        public Task APushOpensItsLinkOneWithoutALinkIsPrinted()
        {
            var main = Start();

            // The first push carries a link and opens a broadcast page; the second has only text
            // and is printed.
            main.DispatchNewIntent(new Intent().PutExtra(PushExtra, "{\"link\":\"https://streamapp.example/broadcast/p1\"}"));
            var printed = Printed(() => main.DispatchNewIntent(new Intent().PutExtra(PushExtra, "{\"text\":\"hello\"}")));

            Assert.Equal("p1", Assert.IsType<BroadcastPage>(Assert.Single(Pages)).StreamId);
            Assert.Contains("ExternalNavigationService: Can't process push: {\"text\":\"hello\"}", printed);
            return Task.CompletedTask;
        }

        // A push Pushwoosh keeps for the app (IPushData) reaches it with the next intent.
        [Fact]
        public Task APendingPushOpensItsLink()
        {
            var main = Start();
            var push = new Bundle();
            push.PutString("u", "{\"link\":\"https://streamapp.example/broadcast/p2\"}");
            // The push is kept in IPushData; the empty intent below makes the activity take it and
            // open its link.
            FabIoC.Service<Sybenia.Mobile.Droid.IPushData>().SetPushData(new Pushwoosh.Notification.PushMessage(push));
            main.DispatchNewIntent(new Intent());

            // The kept push's link gave the only page.
            Assert.Equal("p2", Assert.IsType<BroadcastPage>(Assert.Single(Pages)).StreamId);
            return Task.CompletedTask;
        }
    }
}
