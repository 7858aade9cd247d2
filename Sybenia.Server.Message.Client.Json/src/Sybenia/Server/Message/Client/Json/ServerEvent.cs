/*
 * Abstract ServerMessage subtype with no members; unlike ServerResponse, it has no requestId.
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ServerEvent : ServerMessage
	{
		protected ServerEvent()
		{
		}
	}
}
