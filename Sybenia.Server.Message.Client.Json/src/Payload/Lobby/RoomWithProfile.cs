/*
 * Has the same shape as Room, a client endpoint plus a Broadcast.Broadcast, with the owner's
 * Player Profile added so one object carries all three.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Lobby
{
	public sealed class RoomWithProfile
	{
		public string clientEndpoint;
		public Broadcast.Broadcast broadcast;
		public Profile ownerProfile;
	}
}
