/*
 * Names the one currency, Usd, at 0, which is also the enum's default.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Order
{
	public enum Currency
	{
		Usd = 0
	}
}
