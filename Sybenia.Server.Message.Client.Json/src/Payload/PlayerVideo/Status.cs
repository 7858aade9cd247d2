/*
 * Four video states, numbered 0 to 3, with Unknown as the default.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo
{
  public enum Status
  {
    Unknown,
    Pending,
    Ok,
    Deleted
  }
}
