using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.V0.Payload.Auth
{
	/// <summary>
	/// Login result; sessionId identifies the authenticated session for later requests.
	/// </summary>
	public class AuthInfo
	{
		/// <summary>Authenticated session identifier</summary>
		public string sessionId;

		/// <summary>Player enriched profile info</summary>
		public Current.Payload.Player.Profile profile;
		public Current.Payload.Player.Details details;
		public Current.Payload.Purse purse;
		/// <summary>
		/// Both are int; profileCreatedAt is a creation time held in an int.
		/// </summary>
		public int currentIncome;

		/// <summary>This player creation time</summary>
		public int profileCreatedAt;

		/// <summary>Whether this character was changed by user after creation</summary>
		public bool profileWasEdited;

		/// <summary>This particular credentials login at least once before</summary>
		public bool isFirstAuth;

		/// <summary>
		/// Array of bans on this player.
		/// </summary>
		public Ban[] banStatus;

		/// <summary>Email of registered user if any</summary>
		public string loginEmail;

		/// <summary>Facebook ID of registered user if any</summary>
		public string facebookId;

		public Gallery gallery;

		public bool hasPlatformNotification;
	}
}
