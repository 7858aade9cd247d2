/*
 * The only member, PlayerVideo, is 0, so the default value selects it.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shopping
{
  public enum BagItemType
  {
    PlayerVideo
  }
}
