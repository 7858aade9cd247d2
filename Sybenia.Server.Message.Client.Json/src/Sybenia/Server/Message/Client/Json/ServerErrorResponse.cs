/*
 * Response base that adds a numeric code and text. It also defines a 99999 code constant with the
 * text "unexpected error".
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ServerErrorResponse : ServerResponse
	{
		public const int UnknownError = 99999;
		public const string UnknownErrorMessage = "unexpected error";

		public int code;
		public string text;

		protected ServerErrorResponse()
		{
		}
	}
}
