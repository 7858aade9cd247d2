/*
 * Three file kinds: Unknown is 0, Image 1 and Video 2.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Resource
{
  public enum FileType
  {
    Unknown,
    Image,
    Video
  }
}
