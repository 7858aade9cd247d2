namespace Sybenia.Mobile.Core.ServicesPlatform
{
    /// <summary>
    /// One side of a transaction, what was received or spent: a virtual currency, an item or real money.
    /// </summary>
    public class TransactionProduct
    {
        public VirtualCurrencyProduct VirtualCurrency { get; set; }

        public ItemProduct Item { get; set; }

        public RealCurrencyProduct RealCurrency { get; set; }

        public class VirtualCurrencyProduct
        {
            public string VirtualCurrencyName { get; set; }

            public string VirtualCurrencyType { get; set; }

            public int VirtualCurrencyAmount { get; set; }
        }

        public class ItemProduct
        {
            public string ItemName { get; set; }

            public string ItemType { get; set; }

            public int ItemAmount { get; set; }
        }

        /// <summary>An amount of money in the currency's smallest unit (e.g. cents).</summary>
        public class RealCurrencyProduct
        {
            public string CurrencyType { get; set; }

            public int Amount { get; set; }
        }
    }
}
