using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using X.Forms.Core;
using X.Forms.Droid;
using Xamarin.InAppBilling;
using Xunit;
using XFramework = X.Forms.Core.Framework.Framework;

namespace Sybenia.Tests.XFormsDroid
{
    [Collection("XForms")]
    public class StoreTests : DroidTest
    {
        /// <summary>
        /// A Price_Amount_Micros of "990000" becomes a Cost of 0.99, that is 990000 / 1,000,000, as
        /// asserted below.
        /// </summary>
        static readonly Product Coins = new Product
        {
            ProductId = "coins_100", Price_Amount_Micros = "990000", Price_Currency_Code = "USD", Price = "$0.99",
            Title = "100 coins", Description = "A bag of coins", Type = ItemType.Product,
        };

        /// <summary>The store Infrastructure made, initialised with the key given, and its Connect's answer.</summary>
        static async Task<(XStore Store, bool Connected)> StartStore(string publicKey)
        {
            StandInPlayStore.Stock(Coins);
            Infrastructure.Initialize(new AppActivity());
            var store = Assert.IsType<XStore>(XFramework.Store);
            store.Init(publicKey);
            // TrySetResult keeps a second callback from throwing; the first answer wins.
            var connected = new TaskCompletionSource<bool>();
            store.Connect(ok => connected.TrySetResult(ok));
            return (store, await Within(connected.Task));
        }

        static Task<(IEnumerable<XProduct> Products, bool Ok)> GetProducts(XStore store, params string[] skus)
        {
            var answer = new TaskCompletionSource<(IEnumerable<XProduct>, bool)>();
            store.GetProducts(skus, (products, ok) => answer.TrySetResult((products, ok)));
            return Within(answer.Task);
        }

        static Task<(IEnumerable<XPurchase> Purchases, bool Ok)> GetPurchases(XStore store)
        {
            var answer = new TaskCompletionSource<(IEnumerable<XPurchase>, bool)>();
            store.GetPurchases((purchases, ok) => answer.TrySetResult((purchases, ok)));
            return Within(answer.Task);
        }

        [Fact]
        public async Task AProductIsSoldOnlyWhenPaidAndOwnedUntilConsumed()
        {
            var (store, connected) = await StartStore(StandInPlayStore.PublicKey);
            Assert.True(connected);

            // The unknown SKU is left out of the result while ok stays true.
            var (products, ok) = await GetProducts(store, "coins_100", "not_on_sale");
            Assert.True(ok);
            var coins = Assert.Single(products);
            Assert.Equal(("coins_100", 0.99, "USD", "$0.99", "100 coins"), (coins.Sku, coins.Cost, coins.CostCurrency, coins.CostFormated, coins.Title));

            // The purchase screen's result comes back through the activity and Infrastructure.
            Assert.Equal(BuyResultState.UserCancelled, (await Within(store.BuyAsync(coins))).State);
            Assert.Empty((await GetPurchases(store)).Purchases);

            StandInPlayStore.TakeNextPayment();
            var bought = await Within(store.BuyAsync(coins));
            Assert.Equal(BuyResultState.Success, bought.State);
            Assert.Equal("coins_100", bought.Purchase.Sku);
            var owned = Assert.Single((await GetPurchases(store)).Purchases);
            Assert.Equal(bought.Purchase.PurchaseToken, owned.PurchaseToken);

            // An owned, unconsumed product cannot be bought again.
            Assert.Equal(BuyResultState.AlreadyBought, (await Within(store.BuyAsync(coins))).State);

            // Consume hands back the very XPurchase it was given.
            Assert.Same(owned, (await Within(store.ConsumeAsync(owned))).Purchase);
            Assert.Empty((await GetPurchases(store)).Purchases);
            StandInPlayStore.TakeNextPayment();
            Assert.Equal(BuyResultState.Success, (await Within(store.BuyAsync(coins))).State);

            var bound = StandInPlayStore.BoundConnections;
            await store.Disconnect();
            // Disconnect unbinds exactly one service connection.
            Assert.Equal(bound - 1, StandInPlayStore.BoundConnections);
        }

        [Fact]
        public async Task APaidPurchaseNotSignedForTheAppsKeyFails()
        {
            // The payment is taken, but the purchase's signature does not verify with this key.
            var (store, _) = await StartStore("not the store's key");
            var coins = (await GetProducts(store, "coins_100")).Products.Single();

            StandInPlayStore.TakeNextPayment();
            Assert.Equal(BuyResultState.Error, (await Within(store.BuyAsync(coins))).State);
            await store.Disconnect();
        }

        [Fact]
        public async Task BuyingAProductNeverFetchedFailsAtOnce()
        {
            var (store, _) = await StartStore(StandInPlayStore.PublicKey);

            // A product that never came from GetProducts fails without reaching the store.
            var result = await Within(store.BuyAsync(new XProduct { Sku = "never_fetched" }));

            Assert.Equal(BuyResultState.Error, result.State);
            Assert.Empty(StandInPlayStore.Owned);
            await store.Disconnect();
        }

        [Fact]
        public async Task WithoutTheStoreConnectAndEveryRequestReportFailureOnce()
        {
            StandInPlayStore.BillingAvailable = false;
            Assert.False((await StartStore(StandInPlayStore.PublicKey)).Connected);

            StandInPlayStore.BillingAvailable = true;
            var (store, _) = await StartStore(StandInPlayStore.PublicKey);
            var coins = (await GetProducts(store, "coins_100")).Products.Single();
            StandInPlayStore.BillingAvailable = false;

            // QueryInventoryError answers first; the failed query itself must not answer a second time.
            var answers = new ConcurrentQueue<bool>();
            store.GetProducts(new[] { "coins_100" }, (products, ok) => answers.Enqueue(ok));
            // The pause gives any second callback time to arrive; exactly one false answer must be
            // queued.
            await Task.Delay(200);
            Assert.Equal(new[] { false }, answers);
            Assert.False((await GetPurchases(store)).Ok);
            StandInPlayStore.TakeNextPayment();
            Assert.Equal(BuyResultState.Error, (await Within(store.BuyAsync(coins))).State);
            // Consuming without billing is only required to finish within the five seconds.
            await Within(store.ConsumeAsync(new XPurchase { Sku = "coins_100", PurchaseToken = "t" }));
            await store.Disconnect();
        }

        [Fact]
        public async Task AfterDisconnectTheStoreAnswersOnlyOnceInitialisedAgain()
        {
            var (store, _) = await StartStore(StandInPlayStore.PublicKey);
            await store.Disconnect();

            var stale = new TaskCompletionSource<bool>();
            store.Connect(ok => stale.TrySetResult(ok));
            await Task.Delay(200);
            // After Disconnect, Connect gives no answer at all within 200 ms.
            Assert.False(stale.Task.IsCompleted);

            // Init restores the store, so the next Connect answers true.
            store.Init(StandInPlayStore.PublicKey);
            var again = new TaskCompletionSource<bool>();
            store.Connect(ok => again.TrySetResult(ok));
            Assert.True(await Within(again.Task));
            await store.Disconnect();
        }
    }
}
