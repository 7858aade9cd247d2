namespace Sybenia.Mobile.Core.ServicesPlatform
{
    /// <summary>
    /// What identifies a purchase in an analytics transaction event.
    /// </summary>
    public class TransactionParams
    {
        public string TransactionName { get; set; }

        public string TransactionID { get; set; }

        public string ProductID { get; set; }

        public string TransactionType { get; set; }

        public string TransactionReceipt { get; set; }
    }
}
