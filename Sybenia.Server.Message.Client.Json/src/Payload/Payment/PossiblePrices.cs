/*
 * Lists the integer prices offered in one Currency; the Payment.possiblePrices reply returns it.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Payment
{
	public class PossiblePrices
	{
		public Currency currency;
		public List<int> prices;
	}
}
