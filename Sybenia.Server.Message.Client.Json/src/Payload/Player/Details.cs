/*
 * Holds a player's data in separate pieces: the short Profile, the longer Details, a Gallery of
 * picture strings, follow flags, and two composites that embed a Profile. Profile, Details and
 * Gallery each carry their own version field.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Player {
	/// <summary>
	/// UpdateProfile and UpdateProfileV2 requests carry these same editable fields, and both their
	/// success and error replies return a Details.
	/// </summary>
	public sealed class Details {
		public int version;
		public string fullName;
		public string location;
		public string phoneNumber;
		public string workingEmail;
		public string website;
		public string info;
		public string graduate;
		public string work;
		public Gender gender;
		public SkinColor skinColor;
		public int registrationTimestamp;
		public int followers;
		public int following;
	}

	public sealed class FollowStatus {
		public string playerId;
		public bool isFollower;
		public bool isFollowedBy;
	}

	public sealed class Gallery {
		public int version;
		public List<string> pictures;
	}
	
	public sealed class Profile {
		public int version;
		public string id;
		public string nickname;
		public string avatarUrl;
	}
	
	public class ProfileWithFollowStatus
	{
		public Profile profile;
		public string FullName;
		public bool IsFollowedByMe;
	}
	
	public sealed class PublicProfile {
		public string id;
		public string fullName;
		public Profile profile;
		public int followers;
		public int following;
		public bool isFollowed;
		public string activeBroadcastId;
	}
}
