/*
 * Gives a video's plain and adaptive source strings and its duration as a double.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass {
	public sealed class VideoInfo {
		public string videoSrc;
		public string adaptiveSrc;
		public double duration;
	}
}
