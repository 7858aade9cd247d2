/*
 * A room-only server event whose only field is its command name, and it defines no validation.
 */
using FluentValidation;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Чат зрителя включен
	/// </summary>
	public class MessagesTurnedOn : ServerEvent, IRoomOnly {
		public string cmd = "Chat.messagesTurnedOn";
	}
}
