/*
 * Defines a room-only request to post text, with an empty success reply and an error reply listing
 * four refusal codes. Validate runs the shared validator, which rejects a changed cmd or null or
 * empty text.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Отправить сообщение (Room only)
	/// </summary>
	public class SendMessage : ClientRequest, IRoomOnly {
		public string cmd = "Chat.sendMessage";

		public string text;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.sendMessageOk";
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Chat.sendMessageError";

			public enum Errors {
				/// <summary>
				/// Codes run from 1 to 4, so the default 0 names none of them.
				/// </summary>
				Banned = 1,
				GuestAuth = 2,
				Blocked = 3,
				MessagesTurnedOff = 4
			}
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<SendMessage> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.sendMessage");

				RuleFor(_ => _.text).NotEmpty();
			}
		}
	}
}
