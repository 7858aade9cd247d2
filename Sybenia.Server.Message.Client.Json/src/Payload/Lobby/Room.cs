/*
 * Pairs a client endpoint string with a Broadcast.Broadcast object in one lobby entry.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Lobby
{
	public sealed class Room
	{
		public string clientEndpoint;
		public Broadcast.Broadcast broadcast;
	}
}
