/*
 * Three lowercase values; unknown is 0, the default for an unset field.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum Gender
  {
    unknown,
    male,
    female
  }
}
