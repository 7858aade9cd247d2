using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.V0.Broadcast
{
	/// <summary>
	/// Server event payload
	/// </summary>
	public class GiftSent : ServerEvent, IRoomOnly
	{
		/// <summary>
		/// Gift sender
		/// </summary>
		public Profile sender;

		/// <summary>
		/// Gift receiver identifier
		/// </summary>
		public string receiverId;

		/// <summary>
		/// sent gift definition
		/// </summary>
		public Description gift;

		/// <summary>
		/// Satistics about broadcast gifts
		/// </summary>
		public GiftStack[] broadcastGiftStat;

		/// <summary>
		/// Sent to a room via IRoomOnly; the client has no request to reply to.
		/// </summary>
		public string cmd = "Broadcast.giftSent";
	}
}
