/*
 * Three logout reasons; Unexpected is 0, the default when unset.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum LogoutReason
  {
    Unexpected,
    NewConnectionCreated,
    PasswordReset
  }
}
