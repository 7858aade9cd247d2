/*
 * Carries a LoginType plus access token, login name and password strings.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class LoginData
	{
		public LoginType type;
		public string accessToken;

		public string loginName;
		public string password;
	}
}
