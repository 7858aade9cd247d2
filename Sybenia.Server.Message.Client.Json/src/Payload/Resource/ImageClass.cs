/*
 * Four lowercase image classes numbered 0 to 3, unknown first.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Resource
{
  public enum ImageClass
  {
    unknown,
    player,
    brodcast,
    playerVideoImage
  }
}
