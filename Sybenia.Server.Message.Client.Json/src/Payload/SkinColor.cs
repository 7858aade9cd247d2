/*
 * Explicit values 0 to 6, with Unknown at 0 and Black at 6.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
  public enum SkinColor
  {
    Unknown = 0,
    Light = 1,
    White = 2,
    Medium = 3,
    Olive = 4,
    Brown = 5,
    Black = 6
  }
}
