/*
 * Lists gender targets; All is 0, so an unset value means All.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Discount;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
	public enum GenderTarget
	{
		All = 0,
		Women = 1,
		Man = 2
	}
}
