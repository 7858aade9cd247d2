// Stand-in for the Google Play store behind Xamarin.InAppBilling (no Play here): the products it was given, what the
// user owns, and the purchase screen, which ends as cancelled unless a test's own call has it take the payment.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using Android.App;
using Android.Content;

namespace Xamarin.InAppBilling
{
    /// <summary>
    /// The store as this machine plays it, one per process. Nothing is paid unless <see cref="TakeNextPayment"/> was
    /// called: the purchase screen then ends paid once, signed with the store's key (<see cref="PublicKey"/>).
    /// </summary>
    public static class StandInPlayStore
    {
        /// <summary>Play's response codes.</summary>
        internal const int Ok = 0, BillingUnavailable = 3, ItemUnavailable = 4, ItemAlreadyOwned = 7, ItemNotOwned = 8;

        internal const string ResponseCodeExtra = "RESPONSE_CODE", PurchaseDataExtra = "INAPP_PURCHASE_DATA", SignatureExtra = "INAPP_DATA_SIGNATURE";

        internal static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase, PropertyNameCaseInsensitive = true };

        static readonly object sync = new object();
        static readonly Dictionary<string, Product> catalogue = new Dictionary<string, Product>();
        static readonly List<Purchase> owned = new List<Purchase>();
        static readonly Lazy<RSA> key = new Lazy<RSA>(() => RSA.Create(2048));
        static bool takeNextPayment;
        static int orders, bound;

        /// <summary>Whether the device can reach the store; when false every request fails with BILLING_UNAVAILABLE.</summary>
        public static bool BillingAvailable { get; set; } = true;

        /// <summary>The store's public key for this app (base64 X.509), the key the app must check purchases with.</summary>
        public static string PublicKey => Convert.ToBase64String(key.Value.ExportSubjectPublicKeyInfo());

        /// <summary>How many connections are bound to the store now.</summary>
        public static int BoundConnections => Volatile.Read(ref bound);

        internal static void Bind(int change)
        {
            Interlocked.Add(ref bound, change);
        }

        /// <summary>Puts products on sale (a product of the same id is replaced).</summary>
        public static void Stock(params Product[] products)
        {
            lock (sync)
                foreach (var product in products)
                    catalogue[product.ProductId] = product;
        }

        /// <summary>The next purchase screen takes the payment instead of being cancelled; only that one.</summary>
        public static void TakeNextPayment()
        {
            lock (sync)
                takeNextPayment = true;
        }

        public static IReadOnlyList<Purchase> Owned
        {
            get
            {
                lock (sync)
                    return owned.ToArray();
            }
        }

        /// <summary>Empties the store: no products, nothing owned, no payment to take, billing available.</summary>
        public static void Reset()
        {
            lock (sync)
            {
                catalogue.Clear();
                owned.Clear();
                takeNextPayment = false;
                BillingAvailable = true;
            }
        }

        internal static IList<Product> Find(IEnumerable<string> skus, string itemType)
        {
            lock (sync)
                return skus.Where(catalogue.ContainsKey).Select(sku => catalogue[sku]).Where(p => p.Type == itemType).ToList();
        }

        internal static IEnumerable<Purchase> OwnedOf(string itemType)
        {
            lock (sync)
                return owned.Where(p => catalogue.TryGetValue(p.ProductId, out var product) && product.Type == itemType).ToList();
        }

        internal static bool Consume(string token)
        {
            lock (sync)
                return owned.RemoveAll(p => p.PurchaseToken == token) > 0;
        }

        /// <summary>
        /// Opens the purchase screen for a product: the response code of the request, and, when it is OK, how the
        /// screen ended (cancelled, or paid with the signed purchase in the result's data).
        /// </summary>
        internal static int OpenPurchaseScreen(Activity activity, Product product, out Result result, out Intent data)
        {
            result = Result.Canceled;
            data = null;

            lock (sync)
            {
                if (!BillingAvailable)
                    return BillingUnavailable;
                if (!catalogue.ContainsKey(product.ProductId ?? string.Empty))
                    return ItemUnavailable;
                if (owned.Any(p => p.ProductId == product.ProductId))
                    return ItemAlreadyOwned;
                if (!takeNextPayment)
                    return Ok;

                takeNextPayment = false;
                var purchase = new Purchase
                {
                    OrderId = $"GPA.{++orders:0000}",
                    // The app's package: its activity's namespace, as an Android package name is written.
                    PackageName = activity.GetType().Namespace?.ToLowerInvariant(),
                    ProductId = product.ProductId,
                    PurchaseState = 0,
                    PurchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    PurchaseToken = Guid.NewGuid().ToString("N"),
                    DeveloperPayload = string.Empty,
                };
                owned.Add(purchase);

                var purchaseData = JsonSerializer.Serialize(purchase, Json);
                var signature = key.Value.SignData(Encoding.UTF8.GetBytes(purchaseData), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                result = Result.Ok;
                data = new Intent()
                    .PutExtra(ResponseCodeExtra, Ok)
                    .PutExtra(PurchaseDataExtra, purchaseData)
                    .PutExtra(SignatureExtra, Convert.ToBase64String(signature));
                return Ok;
            }
        }

        /// <summary>Whether the data was signed by the holder of the given public key (false for a missing key or signature).</summary>
        internal static bool Verify(string publicKey, string purchaseData, string signature)
        {
            if (string.IsNullOrEmpty(publicKey) || string.IsNullOrEmpty(purchaseData) || string.IsNullOrEmpty(signature))
                return false;

            try
            {
                using (var rsa = RSA.Create())
                {
                    rsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(publicKey), out _);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(purchaseData), Convert.FromBase64String(signature), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                return false;
            }
        }
    }
}
