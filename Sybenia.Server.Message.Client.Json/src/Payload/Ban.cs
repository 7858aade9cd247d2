/*
 * Carries a ban's remaining time as an int together with its BanType.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload {
	public sealed class Ban {
		public int leftBanTime;
		public BanType banType;
	}
}
