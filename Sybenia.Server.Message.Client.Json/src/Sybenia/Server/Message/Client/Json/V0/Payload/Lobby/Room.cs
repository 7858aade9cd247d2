/*
 * Lobby room entry: a room id, a client endpoint and the V0 broadcast tied to it.
 */
using Sybenia.Server.Message.Client.Json.V0.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.V0.Payload.Lobby
{
	public sealed class Room
	{
		public string roomId;
		public string clientEndpoint;
		public Broadcast.Broadcast broadcast;
	}

}
