/*
 * Defines a request reporting a room, with an empty success reply and an error reply of four
 * codes. These codes carry the same names and values as the chat SendReport codes.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby {
	/// <summary>
	/// Отправить репорт
	/// </summary>
	public class RoomSendReport : ClientRequest {
		public string cmd = "Lobby.roomSendReport";

		public string report;
		public string roomId;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Lobby.roomSendReportOk";
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				BroadcastNotFound = 1,
				PlayerNotFound = 2,
				CreateReportToYourSelf = 3,
				GuestAuth = 4
			}

			public string cmd = "Lobby.roomSendReportError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<RoomSendReport> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Lobby.roomSendReport");

				// roomId must be non-null and non-empty, while report carries no rule, so a
				// request with roomId set and report null passes.
				RuleFor(_ => _.roomId).NotEmpty();
			}
		}
	}
}
