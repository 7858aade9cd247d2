/*
 * Holds the same four names and values, 0 to 3, as broadcast SortBy.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
  public enum LiveBroadcastSectionType
  {
    Unknown,
    New,
    LiveNow,
    Trending
  }
}
