/*
 * Root of the message hierarchy. CMD_NAME holds the string "cmd", matching the cmd field's name.
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class Message
	{
		public const string CMD_NAME = "cmd";

		/// <summary>Command identifier</summary>
		public string cmd;

		protected Message()
		{
		}
	}
}
