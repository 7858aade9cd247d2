// Stand-in for Xamarin.InAppBilling's InAppBillingHandler (not served by NuGet): the requests of a connected app to the
// stand-in Play store, with the events the real handler raises for their outcomes. A purchase's outcome comes back as
// the activity's result, which the app hands to HandleActivityResult.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.InAppBilling
{
    public class InAppBillingHandler
    {
        /// <summary>The request code the purchase screen is started with.</summary>
        public const int PurchaseRequestCode = 1001;

        readonly Activity activity;
        readonly string publicKey;
        string pendingSku;

        public InAppBillingHandler(Activity activity, string publicKey)
        {
            this.activity = activity;
            this.publicKey = publicKey;
        }

        public event Action<int, Bundle> OnGetProductsError;
        public event Action<int, Purchase, string, string> OnProductPurchased;
        public event Action<int, string> OnProductPurchasedError;
        public event Action<int, string> BuyProductError;
        public event Action<string> OnPurchaseConsumed;
        public event Action<int, string> OnPurchaseConsumedError;
        public event Action<Purchase, string, string> OnPurchaseFailedValidation;
        public event Action OnUserCanceled;
#pragma warning disable CS0067 // the stand-in store never returns a broken bundle of owned items
        public event Action<Bundle> OnInvalidOwnedItemsBundleReturned;
#pragma warning restore CS0067
        public event Action<string> InAppBillingProcesingError;
        public event Action<int, Bundle> QueryInventoryError;

        /// <summary>The store's products among the given ids; null (after QueryInventoryError) when the store can't be reached.</summary>
        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            return Task.Run(() =>
            {
                if (!StandInPlayStore.BillingAvailable)
                {
                    QueryInventoryError?.Invoke(StandInPlayStore.BillingUnavailable, null);
                    return null;
                }

                return StandInPlayStore.Find(skuList, itemType);
            });
        }

        /// <summary>What the user owns; empty (after OnGetProductsError) when the store can't be reached.</summary>
        public IEnumerable<Purchase> GetPurchases(string itemType)
        {
            if (!StandInPlayStore.BillingAvailable)
            {
                OnGetProductsError?.Invoke(StandInPlayStore.BillingUnavailable, null);
                return Enumerable.Empty<Purchase>();
            }

            return StandInPlayStore.OwnedOf(itemType);
        }

        /// <summary>
        /// Starts the purchase screen. A refused request raises BuyProductError at once; otherwise the screen's result
        /// is delivered to the activity afterwards.
        /// </summary>
        public void BuyProduct(Product product)
        {
            var response = StandInPlayStore.OpenPurchaseScreen(activity, product, out Result result, out Intent data);

            if (response != StandInPlayStore.Ok)
            {
                BuyProductError?.Invoke(response, product.ProductId);
                return;
            }

            pendingSku = product.ProductId;
            Task.Run(() => activity.DispatchActivityResult(PurchaseRequestCode, result, data));
        }

        public bool ConsumePurchase(Purchase purchase)
        {
            if (!StandInPlayStore.BillingAvailable || !StandInPlayStore.Consume(purchase.PurchaseToken))
            {
                OnPurchaseConsumedError?.Invoke(StandInPlayStore.BillingAvailable ? StandInPlayStore.ItemNotOwned : StandInPlayStore.BillingUnavailable, purchase.PurchaseToken);
                return false;
            }

            OnPurchaseConsumed?.Invoke(purchase.PurchaseToken);
            return true;
        }

        /// <summary>Reads the purchase screen's result: cancelled, failed, or a purchase that must carry the store's signature.</summary>
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != PurchaseRequestCode)
                return;

            if (resultCode == Result.Canceled)
            {
                OnUserCanceled?.Invoke();
                return;
            }

            if (data == null)
            {
                InAppBillingProcesingError?.Invoke("The purchase screen returned no data");
                return;
            }

            var response = data.GetIntExtra(StandInPlayStore.ResponseCodeExtra, StandInPlayStore.Ok);
            if (resultCode != Result.Ok || response != StandInPlayStore.Ok)
            {
                OnProductPurchasedError?.Invoke(response, pendingSku);
                return;
            }

            var purchaseData = data.GetStringExtra(StandInPlayStore.PurchaseDataExtra);
            var signature = data.GetStringExtra(StandInPlayStore.SignatureExtra);
            Purchase purchase;
            try
            {
                purchase = JsonSerializer.Deserialize<Purchase>(purchaseData ?? string.Empty, StandInPlayStore.Json);
            }
            catch (JsonException)
            {
                InAppBillingProcesingError?.Invoke("The purchase data can't be read");
                return;
            }

            if (!StandInPlayStore.Verify(publicKey, purchaseData, signature))
            {
                OnPurchaseFailedValidation?.Invoke(purchase, purchaseData, signature);
                return;
            }

            OnProductPurchased?.Invoke(response, purchase, purchaseData, signature);
        }
    }
}
