/*
 * Three directions; Unknown is 0, Older is 1 and Newer is 2.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum TimeDirection
  {
    Unknown,
    Older,
    Newer
  }
}
