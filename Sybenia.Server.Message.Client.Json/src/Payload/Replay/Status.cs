/*
 * Video states plus Error, which takes value 4; Unknown is 0.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Replay
{
  public enum Status
  {
    Unknown,
    Pending,
    Ok,
    Deleted,
    Error
  }
}
