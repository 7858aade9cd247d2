/*
 * Four bag item states; Unknown is 0 and NotAvailable is 3.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shopping
{
  public enum BagItemStatus
  {
    Unknown,
    Ok,
    PriceChanged,
    NotAvailable
  }
}
