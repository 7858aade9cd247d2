namespace Sybenia.Server.Message.Client.Json
{
	/// <summary>
	/// Marks a message that belongs to a room: it is sent and received only while in a room.
	/// </summary>
	public interface IRoomOnly
	{
	}
}
