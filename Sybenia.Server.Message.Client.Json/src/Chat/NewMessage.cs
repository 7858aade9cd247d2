/*
 * A room-only server event carrying one chat Message, and it declares no Validate or reply types.
 */
using FluentValidation;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Новое сообщение (Room only)
	/// </summary>
	public class NewMessage : ServerEvent, IRoomOnly {
		public string cmd = "Chat.newMessage";

		public Sybenia.Server.Message.Client.Json.Current.Payload.Chat.Message message;
	}
}
