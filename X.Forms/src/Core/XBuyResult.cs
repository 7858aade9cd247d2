/*
 * Holds a product, its purchase and the resulting buy state.
 */
namespace X.Forms.Core
{
	public class XBuyResult
	{
		public XProduct Product { get; set; }
		public XPurchase Purchase { get; set; }
		public BuyResultState State { get; set; }
	}
}
