/*
 * The single member Facebook holds 0, also the default of the type.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum SocialNetwork
  {
    Facebook
  }
}
