// Stand-in for Xamarin.InAppBilling's Product, Purchase, ItemType and InAppBillingErrorType (not served by NuGet):
// plain records of what the Play store sells and what the user bought.
namespace Xamarin.InAppBilling
{
    public class Product
    {
        public string ProductId { get; set; }

        /// <summary>The price in millionths of the currency unit, as text ("990000" is 0.99).</summary>
        public string Price_Amount_Micros { get; set; }

        public string Price_Currency_Code { get; set; }

        /// <summary>The price as shown to the user, e.g. "$0.99".</summary>
        public string Price { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }
    }

    public class Purchase
    {
        public string DeveloperPayload { get; set; }

        public string OrderId { get; set; }

        public string PackageName { get; set; }

        /// <summary>0 purchased, 1 cancelled, 2 refunded.</summary>
        public int PurchaseState { get; set; }

        /// <summary>Milliseconds since 1970 (UTC).</summary>
        public long PurchaseTime { get; set; }

        public string PurchaseToken { get; set; }

        public string ProductId { get; set; }
    }

    public static class ItemType
    {
        public const string Product = "inapp";
    }

    public enum InAppBillingErrorType
    {
        BillingNotSupported,
    }
}
