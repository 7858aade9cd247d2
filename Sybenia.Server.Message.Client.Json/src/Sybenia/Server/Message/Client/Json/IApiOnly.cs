namespace Sybenia.Server.Message.Client.Json
{
	/// <summary>
	/// Marks a request that goes through the HTTP API, not the socket.
	/// </summary>
	public interface IApiOnly
	{
	}
}
