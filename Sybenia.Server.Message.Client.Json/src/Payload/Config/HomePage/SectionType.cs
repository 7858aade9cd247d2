/*
 * Five home page section kinds; Unknown is 0 and BannerSection is 4.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
  public enum SectionType
  {
    Unknown,
    PlayerVideoSection,
    LiveBroadcastSection,
    ReplayBroadcastSection,
    BannerSection
  }
}
