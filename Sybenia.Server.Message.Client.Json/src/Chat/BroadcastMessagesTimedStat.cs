/*
 * Defines a request over a time window of a broadcast, set by startFrom and duration. Its success
 * reply holds a first message number and a CountInSecond list, and its error reply has two codes.
 * Unlike its sealed sibling requests this class can be subclassed, and subclasses inherit Validate
 * and the same validator, which checks only this class's fields.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Получить количество сообщений
	/// </summary>
	public class BroadcastMessagesTimedStat : ClientRequest {
		public string cmd = "Chat.getBroadcastMessagesTimedStat";

		public string broadcastId;

		public int startFrom;

		public int duration;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.getBroadcastMessagesTimedStatOk";

			public int firstMessageNumber;

			public List<CountInSecond> stat;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Chat.getBroadcastMessagesTimedStatError";

			public enum Errors {
				BroadcastDoesNotExist = 1,
				StartIsOutOfRange = 2
			}
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<BroadcastMessagesTimedStat> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.getBroadcastMessagesTimedStat");

				RuleFor(_ => _.broadcastId).NotEmpty();

				// A window may start at exactly 0, the very beginning of the broadcast.
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);

				// A duration of 0 fails this rule, while any other int value passes.
				RuleFor(_ => _.duration).NotEmpty();
			}
		}
	}
}
