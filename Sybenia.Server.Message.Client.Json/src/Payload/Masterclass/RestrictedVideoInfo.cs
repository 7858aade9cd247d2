/*
 * Pairs a VideoInfo with an integer expireAt value.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass {
	public class RestrictedVideoInfo {
		public VideoInfo videoInfo;
		public int expireAt;
	}
}
