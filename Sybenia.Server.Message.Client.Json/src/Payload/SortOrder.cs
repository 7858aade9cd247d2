/*
 * Signed values: Asc is 1, Desc -1 and None 0, which is the default.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum SortOrder
  {
    Asc = 1,
    Desc = -1,
    None = 0
  }
}
