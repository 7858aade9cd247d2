/*
 * Two close reasons: Finish is 0, the default, and Banned is 1.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
  public enum CloseReason
  {
    Finish,
    Banned
  }
}
