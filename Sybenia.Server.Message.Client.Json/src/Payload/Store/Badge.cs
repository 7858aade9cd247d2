/*
 * Three badges; None is 0, so an unset badge reads as None.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Store
{
  public enum Badge
  {
    None,
    Popular,
    BestValue
  }
}
