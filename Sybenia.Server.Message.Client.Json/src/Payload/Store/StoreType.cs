/*
 * Four store kinds, Google at 0 to Stripe at 3; Google is the default.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Store
{
  public enum StoreType
  {
    Google,
    Apple,
    Paypal,
    Stripe
  }
}
