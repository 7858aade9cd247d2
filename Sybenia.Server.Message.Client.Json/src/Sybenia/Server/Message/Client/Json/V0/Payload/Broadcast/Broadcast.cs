/*
 * V0 broadcast payload: an id plus current-version info, an owner profile, basic stats and gift
 * stacks. Room and FindOwnActive both reuse it.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;

namespace Sybenia.Server.Message.Client.Json.V0.Payload.Broadcast
{
	public sealed class Broadcast
	{
		public string id;
		public Current.Payload.Broadcast.Info info;
		public Current.Payload.Player.Profile owner;
		public Current.Payload.Broadcast.BasicStat stat;
		public GiftStack[] giftStat;
	}

}
