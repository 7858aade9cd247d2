/*
 * Combines a masterclass id, version and isPurchased flag with its Info, a trial poster and trial
 * VideoInfo, and an array of Class entries.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass {
	public sealed class Masterclass {
		public int version;
		public string id;
		public bool isPurchased;
		public Info info;
		public string trialPosterUrl;
		public VideoInfo trialVideo;
		public Class[] classes;
	}
}
