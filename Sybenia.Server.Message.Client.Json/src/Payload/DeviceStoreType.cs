/*
 * Lowercase names with explicit values: google is 0, apple is 1.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum DeviceStoreType
  {
    google = 0,
    apple = 1
  }
}
