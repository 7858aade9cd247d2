/*
 * Checks MainActivity's lifecycle as the app sees it. Listeners get every ActivityState, and
 * X.Forms' app sleeps on stop and runs again on resume. Resuming reconnects a server link that
 * dropped. Activity results from an in-app purchase reach the activity's listeners and
 * CPPaymentSystem. Android's callbacks are driven by Dispatch calls made in the order Android
 * makes them, starting from Create or Start of AppStartTest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using CrossPayment.Droid;
using Sybenia.Mobile;
using Sybenia.Mobile.Core;
using Sybenia.Mobile.Droid;
using Sybenia.ServerStandIn;
using Sybenia.Tests.XForms;
using X.Forms.Core;
using X.Forms.Droid;
using Xamarin.InAppBilling;
using Xunit;
using static Sybenia.Mobile.Droid.ActivityState;
using XFramework = X.Forms.Core.Framework.Framework;

namespace Sybenia.Tests.Droid.Start
{
    [Collection("XForms")]
    public class LifecycleTests : AppStartTest
    {
        [Fact]
        public Task ListenersSeeEachStateAndTheAppSleepsAndResumesWithTheActivity()
        {
            // Created but not yet shown, so the handlers added next see every state from OnStart
            // on.
            var main = Create();
            var states = new List<ActivityState>();
            FabIoC.Service<IActivityLifeCycle>().ActivityStateChanged += (sender, state) => states.Add(state);
            var sleeps = 0;
            FabIoC.Service<XAppLifecycleService>().OnAppSleep += (sender, e) => sleeps++;

            // Show dispatches Start, PostCreate, Resume and PostResume, which give Started,
            // Created, Resuming and Resumed in that order.
            Show(main);
            main.DispatchPause();
            main.DispatchStop();
            Assert.False(App.IsRunning);
            // Pause then Stop: the app no longer runs, and OnAppSleep fired exactly once.
            Assert.Equal(1, sleeps);

            // The restart path has no PostCreate, so it gives Restarted, Started, Resuming and
            // Resumed without Created.
            main.DispatchRestart();
            main.DispatchStart();
            main.DispatchResume();
            main.DispatchPostResume();
            Assert.True(App.IsRunning);
            // Back moves the task to the back rather than finishing the activity, as the asserts
            // below show.
            main.OnBackPressed();
            main.OnLowMemory();
            main.DispatchDestroy();

            Assert.True(main.IsTaskMovedToBack);
            Assert.False(main.IsFinishing);
            // Thirteen states, one for each lifecycle call above, in call order.
            Assert.Equal(new[] { Started, Created, Resuming, Resumed, Paused, Stoped, Restarted, Started, Resuming, Resumed, BackPressed, LowMemoryWarning, Destroyed }, states);
            return Task.CompletedTask;
        }

        [Fact]
        public async Task OnResumeReconnectsALinkTheServerDropped()
        {
            var main = Start();
            Assert.True(await XFormsFixture.WaitUntil(() => Link.IsConnected), "connected");

            // The port is kept so the new server listens where the link already points.
            var port = Server.Port;
            await Server.StopAsync();
            await Server.DisposeAsync();
            // Polled until the link notices the server is gone.
            Assert.True(await XFormsFixture.WaitUntil(() => !Link.IsConnected), "dropped");
            Server = await StandInServer.StartAsync(port);

            // The link's own retry waits 5 s (app.xml); resuming reconnects at once.
            main.DispatchPause();
            // Reconnecting within 3 seconds, less than the link's own 5-second retry, shows it
            // came from the resume.
            main.DispatchResume();
            Assert.True(await XFormsFixture.WaitUntil(() => Link.IsConnected, 3), "reconnected on resume");
        }

        [Fact]
        public async Task ActivityResultsReachTheStoreAndTheListeners()
        {
            var main = Start();
            var results = new List<(int, Result)>();
            // Only the request code and result are kept; the data intent is ignored.
            main.ActivityForResultReceived += (code, result, data) => results.Add((code, result));
            // The product the store lists for "coins_100"; the price is in micros, 990000 for
            // 0.99.
            StandInPlayStore.Stock(new Product { ProductId = "coins_100", Price_Amount_Micros = "990000", Price_Currency_Code = "USD", Price = "$0.99", Title = "100 coins", Type = ItemType.Product });
            var store = Assert.IsType<XStore>(XFramework.Store);
            // The store needs Init with the key before Connect, and Connect answers through its
            // callback.
            store.Init(StandInPlayStore.PublicKey);
            var connected = new TaskCompletionSource<bool>();
            store.Connect(ok => connected.TrySetResult(ok));
            Assert.True(await Within(connected.Task));

            // Bought in the products' answer, as the store allows (it keeps them first): the purchase then joins the
            // store's pending list on the thread that next takes the answer's handler off it, so neither change is lost.
            var buying = new TaskCompletionSource<Task<XBuyResult>>();
            // BuyAsync is started inside the products' callback; buying carries its task out to be
            // awaited.
            store.GetProducts(new[] { "coins_100" }, (found, ok) => buying.TrySetResult(store.BuyAsync(found.Single())));

            // The purchase screen's answer (unpaid: the stand-in store takes no payment) comes back as the activity's result.
            var bought = await Within(await Within(buying.Task));
            // Disconnect follows the purchase's result, so the store is closed before the asserts.
            await store.Disconnect();

            // The purchase screen came back canceled, which the store reports as UserCancelled.
            Assert.Equal(BuyResultState.UserCancelled, bought.State);
            Assert.True(await XFormsFixture.WaitUntil(() => results.Count > 0), "listener told");
            // Exactly one activity result reached the listener: the purchase request code with
            // Canceled.
            Assert.Equal(new[] { (InAppBillingHandler.PurchaseRequestCode, Result.Canceled) }, results);
            // The same code and result also appear among CPPaymentSystem.Results.
            Assert.Contains((InAppBillingHandler.PurchaseRequestCode, Result.Canceled), CPPaymentSystem.Results.Select(r => (r.RequestCode, r.ResultCode)));
        }
    }
}
