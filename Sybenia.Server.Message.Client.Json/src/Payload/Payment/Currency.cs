/*
 * Explicit values: Unknown is 0, the default, and Usd is 1.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Payment
{
  public enum Currency
  {
    Unknown = 0,
    Usd = 1
  }
}
