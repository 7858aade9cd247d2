/*
 * Same two keys and values as the video review sort enum.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shop.Product
{
  public enum ReviewSortBy
  {
    Unknown,
    CreatedAt
  }
}
