/*
 * Defines a request for a broadcast's messages starting at a given number, with a count. It comes
 * with a success reply holding the messages and an error reply. Validate hands the object to one
 * static validator, built once for the type and shared by every instance.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Получить сообщения по номеру сообщения
	/// </summary>
	public sealed class BroadcastMessagesByNumber : ClientRequest {
		public string cmd = "Chat.getBroadcastMessagesByNumber";

		public string broadcastId;

		public int startFrom;

		public int count;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.getBroadcastMessagesByNumberOk";

			public System.Collections.Generic.List<Sybenia.Server.Message.Client.Json.Current.Payload.Chat.Message> messages;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Chat.getBroadcastMessagesByNumberError";

			public enum Errors {
				BroadcastDoesNotExist = 1
			}
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<BroadcastMessagesByNumber> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.getBroadcastMessagesByNumber");

				// broadcastId must be non-null and non-empty, while startFrom and count carry no
				// rule here.
				RuleFor(_ => _.broadcastId).NotEmpty();
			}
		}
	}
}
