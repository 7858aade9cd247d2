/*
 * Three blog sort keys; Unknown is 0, the default for an unset field.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Blog
{
  public enum SortBy
  {
    Unknown,
    CreatedAt,
    Title
  }
}
