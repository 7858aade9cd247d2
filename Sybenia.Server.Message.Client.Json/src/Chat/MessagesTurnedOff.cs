/*
 * A server event marked IRoomOnly that carries nothing but its command name.
 */
using FluentValidation;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Чат зрителя выключен
	/// </summary>
	public class MessagesTurnedOff : ServerEvent, IRoomOnly {
		public string cmd = "Chat.messagesTurnedOff";
	}
}
