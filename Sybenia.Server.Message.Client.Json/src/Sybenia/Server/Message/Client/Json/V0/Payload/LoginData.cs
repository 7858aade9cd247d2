using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.V0.Payload
{
	/// <summary>
	/// Which fields apply depends on type; facebookToken and loginName cover separate login types.
	/// </summary>
	public class LoginData
	{
		public LoginType type;

		/// <summary>
		/// Facebook access token if login type is FB
		/// </summary>
		public string facebookToken;

		/// <summary>
		/// Is player username if login type is Credentials.
		/// <br/>Is E-mail address if login type is Register.
		/// </summary>
		public string loginName;

		public string password;
	}
}
