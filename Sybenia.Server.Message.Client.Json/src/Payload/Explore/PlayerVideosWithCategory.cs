/*
 * Groups a titled array of UserRelatedVideoInfo entries under one integer category id.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Explore {
	public sealed class PlayerVideosWithCategory {
		public int category;
		public string title;
		public UserRelatedVideoInfo[] videos;
	}
}
