/*
 * Six video sort keys, from Unknown at 0 through Purchases at 5.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo
{
  public enum SortBy
  {
    Unknown,
    CreatedAt,
    Likes,
    Comments,
    Views,
    Purchases
  }
}
