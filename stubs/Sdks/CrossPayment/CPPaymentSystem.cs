// Stand-in for CrossPayment's Android side (CPPaymentSystem): a payment service set up with the activity, merchant id
// and Stripe key it is given, and handed the activity's results. It takes no payment, so nothing is ever paid.
using System;
using System.Collections.Concurrent;
using Android.App;
using Android.Content;

namespace CrossPayment.Droid
{
    public static class CPPaymentSystem
    {
        static readonly ConcurrentQueue<(int RequestCode, Result ResultCode, Intent Data)> results = new ConcurrentQueue<(int, Result, Intent)>();

        public static Activity Activity { get; private set; }

        public static Type ActivityType { get; private set; }

        public static string MerchantId { get; private set; }

        public static string StripePublishableKey { get; private set; }

        /// <summary>The activity results handed on, in order; none is a payment's, as no payment screen is ever opened.</summary>
        public static (int RequestCode, Result ResultCode, Intent Data)[] Results => results.ToArray();

        public static void Init<TActivity>(Activity activity, string merchantId, string stripePublishableKey)
            where TActivity : Activity
        {
            Activity = activity;
            ActivityType = typeof(TActivity);
            MerchantId = merchantId;
            StripePublishableKey = stripePublishableKey;
        }

        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            results.Enqueue((requestCode, resultCode, data));
        }
    }
}
