/*
 * Five replay sort keys, the video ones minus Purchases, valued 0 to 4.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Replay
{
  public enum SortBy
  {
    Unknown,
    CreatedAt,
    Likes,
    Comments,
    Views
  }
}
