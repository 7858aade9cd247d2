/*
 * Tests of the analytics services resolved from FabIoC, checked against the Java calls that JvmLog
 * records and against the state AppsFlyerLib.Instance keeps. Each test instance has its own user
 * id. Its TormeMex events are found by a backendUserID parameter that carries that id, so records
 * left by other tests in the shared log are not picked up. Before the service is used, TormeMex's
 * test saves the log's call count as mark and passes it to Since. Recorded waits for a recordEvent
 * call, because recording finishes after the send call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Appsflyer;
using Java.Interop;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.ServicesPlatform;
using Sybenia.Mobile.Core.ServicesPlatform.AppsFlyerSdk;
using Sybenia.Mobile.Droid.Services.AppsFlyerSdk;
using Sybenia.Mobile.Core.ServicesPlatform.TormeMexSdk;
using Xunit;
using static Sybenia.Tests.Bindings.JvmLog;
using static Sybenia.Tests.XForms.XFormsFixture;

namespace Sybenia.Tests.Droid.Sdks
{
    [Collection("XForms")]
    public class AnalyticsTests : SdkTest
    {
        /// <summary>
        /// Unique for each test, because xunit builds a new instance for every test and Recorded
        /// matches on this id.
        /// </summary>
        readonly string user = "user-" + Guid.NewGuid().ToString("N");

        /// <summary>The event builder of the event of that name recorded for this test's user, once it is recorded.</summary>
        async Task<IntPtr> Recorded(int mark, string name)
        {
            IntPtr builder = IntPtr.Zero;
            // The predicate also sets builder: it takes the recordEvent calls whose first argument
            // is the name and reads their second argument as the builder's handle. It keeps the
            // first builder that received this user's backendUserID.
            Assert.True(await WaitUntil(() => (builder = Since(mark, "recordEvent")
                .Where(c => Equals(c.Args[0], name)).Select(c => (IntPtr)c.Args[1])
                .FirstOrDefault(b => On(b).Contains("addParam(backendUserID, " + user + ")"))) != IntPtr.Zero));
            return builder;
        }

        [Fact]
        public async Task TormeMex_starts_for_the_user_and_records_events_and_purchases_with_their_parameters()
        {
            var tormeMex = FabIoC.Service<ITormeMexSdkService>();
            int mark = PlainJvm.Calls.Count;
            tormeMex.Start(user, "env-key", "http://127.0.0.1/collect", "http://127.0.0.1/engage");
            // Start returns before the SDK is started, so the test waits for a startSDK call whose
            // fourth argument is the user.
            Assert.True(await WaitUntil(() => Since(mark, "startSDK").Any(c => Equals(c.Args[3], user))));
            Assert.True(tormeMex.IsStarted);
            Assert.Contains("startSDK(env-key, http://127.0.0.1/collect, http://127.0.0.1/engage, " + user + ")", Since(mark, "startSDK").Select(Show));

            // The values cover several types. On the builder, ints, longs and doubles appear as
            // numbers, a bool as True and the DateTime as null, all after the backendUserID
            // parameter.
            tormeMex.SendEvent("matchWon", new Dictionary<string, object> { ["level"] = 3, ["hero"] = "knight", ["score"] = 12.5, ["coins"] = 5_000_000_000L, ["withSound"] = true, ["at"] = DateTime.UtcNow });
            Assert.Equal(
                new[] { "<init>()", "addParam(backendUserID, " + user + ")", "addParam(level, 3)", "addParam(hero, knight)", "addParam(score, 12.5)", "addParam(coins, 5000000000)", "addParam(withSound, True)", "addParam(at, null)" },
                On(await Recorded(mark, "matchWon")));

            tormeMex.SendTransactionEvent(
                new Dictionary<string, object> { ["store"] = "google", ["restored"] = false },
                new TransactionParams { TransactionName = "Crystal pack", TransactionID = "GPA.1", ProductID = "crystals_75", TransactionType = "PURCHASE", TransactionReceipt = "receipt-1" },
                new TransactionProduct { VirtualCurrency = new TransactionProduct.VirtualCurrencyProduct { VirtualCurrencyName = "Crystals", VirtualCurrencyType = "PREMIUM", VirtualCurrencyAmount = 75 } },
                new TransactionProduct { RealCurrency = new TransactionProduct.RealCurrencyProduct { CurrencyType = "USD", Amount = 299 } });
            var transaction = await Recorded(mark, "transaction");
            // The transaction's own builder gets transactionName, then backendUserID, then the
            // dictionary's entries in order. The other fields come through the chained calls
            // below.
            Assert.Equal(new[] { "<init>()", "addParam(transactionName, Crystal pack)", "addParam(backendUserID, " + user + ")", "addParam(store, google)", "addParam(restored, False)" }, On(transaction));

            // Each chained AddParam goes on in Java on the object the one before returned; a product shows what it holds.
            var chained = Since(mark, "addParam").SkipWhile(c => c.Self != transaction)
                .Select(c => c.Args[1] is IntPtr product ? c.Args[0] + ": " + string.Join(", ", On(product).Skip(1)) : Show(c));
            // Except leaves whatever expected call is not among the chained ones, so order does
            // not matter and extra calls are allowed. transactionServer GOOGLE is expected even
            // though no given parameter sets it.
            Assert.Empty(new[]
            {
                "addParam(transactionID, GPA.1)", "addParam(productID, crystals_75)", "addParam(transactionType, PURCHASE)",
                "addParam(transactionReceipt, receipt-1)", "addParam(transactionServer, GOOGLE)",
                "productsReceived: addVirtualCurrency(Crystals, PREMIUM, 75)", "productsSpent: addRealCurrency(USD, 299)",
            }.Except(chained));
        }

        [Fact]
        public void AppsFlyer_tracks_the_app_for_the_customer_and_sends_events_with_their_values()
        {
            var appsFlyer = FabIoC.Service<IAppsFlyerSdkService>();
            appsFlyer.SetCustomerID(user);
            appsFlyer.Start("dev-key", "com.sybenia.app");
            appsFlyer.SendEvent("af_purchase", new Dictionary<string, object> { ["af_revenue"] = 4.99, ["af_currency"] = "EUR", ["af_quantity"] = 2, ["first"] = true });

            var sdk = AppsFlyerLib.Instance;
            Assert.Equal(("com.sybenia.app", user, "dev-key"), (sdk.AppId, sdk.CustomerUserId, sdk.DevKey));
            // The SDK tracks the application of the activity provided by SdkTest.
            Assert.Same(Activity.Application, sdk.TrackedApplication);
            var tracked = sdk.TrackedEvents.Last();
            Assert.Equal("af_purchase", tracked.Name);
            Assert.Equal(new Dictionary<string, object> { ["af_revenue"] = 4.99, ["af_currency"] = "EUR", ["af_quantity"] = 2, ["first"] = true }, tracked.Values);

            // The SDK tells the app the install's conversion data.
            var listener = (AppsFlyerSdkService)appsFlyer;
            // The cast reaches the concrete service so the test can call the SDK's conversion-data
            // callback directly.
            listener.OnInstallConversionDataLoaded(new Dictionary<string, string> { ["af_status"] = "Organic", ["is_first_launch"] = "true" });
            // Entries are joined as "key = value" with ", ", in the dictionary's order.
            Assert.Equal("af_status = Organic, is_first_launch = true", listener.ConvertionData);
        }

        [Fact]
        public void AppsFlyer_does_not_start_without_its_keys()
        {
            var appsFlyer = FabIoC.Service<IAppsFlyerSdkService>();
            // An empty dev key is refused with ArgumentNullException, just as a null app id is.
            Assert.Throws<ArgumentNullException>(() => appsFlyer.Start("", "com.sybenia.app"));
            Assert.Throws<ArgumentNullException>(() => appsFlyer.Start("dev-key", null));
        }
    }
}
