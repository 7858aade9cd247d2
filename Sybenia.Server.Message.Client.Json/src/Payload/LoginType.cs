namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  /// <summary>
  /// Four lowercase login kinds; guest is 0 and so the default.
  /// </summary>
  public enum LoginType
  {
    guest,
    facebook,
    password,
    instagram
  }
}
