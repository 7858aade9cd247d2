/*
 * Names three ban kinds, numbered implicitly from 0 through 2.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum BanType
  {
    Broadcast,
    Chat,
    PlayerVideoComment
  }
}
