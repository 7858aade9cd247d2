/*
 * Lists four banner placements; Undefined holds the default value 0.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
  public enum BannerPlacement
  {
    Undefined,
    Main,
    Page,
    Context
  }
}
