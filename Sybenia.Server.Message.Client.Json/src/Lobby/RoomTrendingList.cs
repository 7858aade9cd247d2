/*
 * Defines a paged request for a list of rooms taken by startFrom and count. The success reply
 * carries its own startFrom and count next to a Room array, and the error reply carries only a
 * command name.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby {
	/// <summary>
	/// Список Рекомендованных трансляций
	/// </summary>
	public sealed class RoomTrendingList : ClientRequest {
		public string cmd = "Lobby.roomTrendingList";

		public int startFrom;
		public int count;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Lobby.roomTrendingListOk";

			public int startFrom;

			public int count;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Lobby.Room[] rooms;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Lobby.roomTrendingListError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<RoomTrendingList> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Lobby.roomTrendingList");

				// For example, startFrom 0 with count 20 passes, while startFrom -1 or count 0
				// fails.
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);

				RuleFor(_ => _.count).GreaterThan(0);
			}
		}
	}
}
