/*
 * Four kinds of text part, numbered 0 to 3, with Text as the default.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Comment
{
  public enum TextStructurePartType
  {
    Text,
    MentionedUser,
    DonatedGift,
    GiftCount
  }
}
