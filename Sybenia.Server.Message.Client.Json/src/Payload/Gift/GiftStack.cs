/*
 * GiftStack counts gifts of one id; GiftStat holds a versioned array of those stacks;
 * SentGiftShortInfo records a sender, a gift id and an int sentAt.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Gift {
	public class GiftStack {
		public string giftId;
		public int count;
	}
	
	public class GiftStat {
		public int version;
		public GiftStack[] giftStack;
	}
	
	public sealed class SentGiftShortInfo {
		public int sentAt;
		public string senderId;
		public string giftId;
	}
}
