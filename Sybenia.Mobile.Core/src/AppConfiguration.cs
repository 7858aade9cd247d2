using System;

namespace Sybenia.Mobile.Core
{
    /// <summary>
    /// The payment keys, from the environment (SYBENIA_MERCHANT_ID, SYBENIA_STRIPE_PK); null when unset.
    /// </summary>
    public static class AppConfiguration
    {
        public static string MerchantId => Environment.GetEnvironmentVariable("SYBENIA_MERCHANT_ID");

        public static string StripePK => Environment.GetEnvironmentVariable("SYBENIA_STRIPE_PK");
    }
}
