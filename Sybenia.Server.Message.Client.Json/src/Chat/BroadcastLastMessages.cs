/*
 * Defines a client request naming a broadcast and a message count, together with its success reply
 * carrying a message list and a first message number, and its error reply. Validate runs the
 * shared static validator, which checks only that cmd still holds the request's own command name.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Получить последние сообщения
	/// </summary>
	public sealed class BroadcastLastMessages : ClientRequest {
		public string cmd = "Chat.getBroadcastLastMessages";

		public string broadcastId;

		public int count;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.getBroadcastLastMessagesOk";

			public System.Collections.Generic.List<Sybenia.Server.Message.Client.Json.Current.Payload.Chat.Message> messages;

			public int firstMessageNumber;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Chat.getBroadcastLastMessagesError";

			public enum Errors {
				/// <summary>
				/// Numbering starts at 1, so the enum's default 0 matches no named error.
				/// </summary>
				BroadcastDoesNotExist = 1
			}
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<BroadcastLastMessages> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.getBroadcastLastMessages");
			}
		}
	}
}
