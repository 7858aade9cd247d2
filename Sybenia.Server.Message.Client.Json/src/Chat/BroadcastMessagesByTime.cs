/*
 * Defines a request for a broadcast's messages within a time window set by startFrom and duration.
 * It comes with a success reply listing the messages and an error reply with two codes. Validate
 * applies the shared static validator, which fails if cmd differs, broadcastId is empty, startFrom
 * is negative or duration is 0.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Получить сообщения по времени
	/// </summary>
	public sealed class BroadcastMessagesByTime : ClientRequest {
		public string cmd = "Chat.getBroadcastMessagesByTime";

		public string broadcastId;

		public int startFrom;

		public int duration;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.getBroadcastMessagesByTimeOk";

			public System.Collections.Generic.List<Sybenia.Server.Message.Client.Json.Current.Payload.Chat.Message> messages;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Chat.getBroadcastMessagesByTimeError";

			public enum Errors {
				BroadcastDoesNotExist = 1,
				StartIsOutOfRange = 2
			}
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<BroadcastMessagesByTime> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.getBroadcastMessagesByTime");

				RuleFor(_ => _.broadcastId).NotEmpty();

				// A window may start at exactly 0, the very beginning of the broadcast.
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);

				// NotEmpty on an int fails only for its default 0, so a duration of 0 is rejected
				// and 30 passes.
				RuleFor(_ => _.duration).NotEmpty();
			}
		}
	}
}
