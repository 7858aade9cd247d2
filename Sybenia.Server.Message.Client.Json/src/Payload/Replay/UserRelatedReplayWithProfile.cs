/*
 * Pairs an owner's Profile with a UserRelatedReplayInfo, in the same layout VideoWithProfile uses
 * for videos.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Replay {
	public sealed class UserRelatedReplayWithProfile {
		public Profile ownerProfile;
		public UserRelatedReplayInfo replay;
	}
}
