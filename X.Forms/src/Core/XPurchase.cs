/*
 * Plain data for a store purchase and for the result of consuming one.
 */
namespace X.Forms.Core
{
	public class XPurchase
	{
		public string DeveloperPayload { get; set; }
		public string OrderId { get; set; }
		public string PackageName { get; set; }
		public int PurchaseState { get; set; }
		public long PurchaseTime { get; set; }
		public string PurchaseToken { get; set; }
		public string Receipt { get; set; }
		public string TransactionId { get; set; }
		public string Sku { get; set; }
	}

	/// <summary>
	/// Pairs a consumed purchase with whether quantity is still available.
	/// </summary>
	public class XConsumeResult
	{
		public XPurchase Purchase { get; set; }
		public bool IsQuantityAvailable { get; set; }
	}
}
