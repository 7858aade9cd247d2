/*
 * Defines a room-only request reporting a player, with an empty success reply and an error reply
 * of four codes. The shared static validator requires the matching cmd and a non-empty playerId.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Config;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Отправить репорт (Room only)
	/// </summary>
	public class SendReport : ClientRequest, IRoomOnly {
		public string cmd = "Chat.sendReport";

		public string report;

		public string playerId;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.sendReportOk";
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Chat.sendReportError";

			public enum Errors {
				BroadcastNotFound = 1,
				PlayerNotFound = 2,
				CreateReportToYourSelf = 3,
				GuestAuth = 4
			}
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<SendReport> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.sendReport");

				// report carries no rule, so a request with null report text still validates when
				// playerId is set.
				RuleFor(_ => _.playerId).NotEmpty();
			}
		}
	}
}
