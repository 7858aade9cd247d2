/*
 * Four broadcast sort keys, numbered 0 to 3 with Unknown first.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
  public enum SortBy
  {
    Unknown,
    New,
    LiveNow,
    Trending
  }
}
