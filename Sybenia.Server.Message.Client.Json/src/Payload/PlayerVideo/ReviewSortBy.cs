/*
 * Two review sort keys: Unknown is 0 and CreatedAt is 1.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo
{
  public enum ReviewSortBy
  {
    Unknown,
    CreatedAt
  }
}
