/*
 * Plain data for a store product: its identifier, type, price and display text.
 */
using System;

namespace X.Forms.Core
{
	public class XProduct
	{
		public string Sku { get; set; }
		public string Type { get; set; }
		public double Cost { get; set; }
		public string CostCurrency { get; set; }
		public string CostFormated { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
	}
}
