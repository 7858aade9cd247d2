/*
 * Lists badge filters with implicit values from 0, so Any is the default.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
	public enum BadgeFilter
	{
		Any,
		OnlyHot,
		OnlyNew,
		OnlyBestSeller,
		OnlyTrendingNow
	}
}
