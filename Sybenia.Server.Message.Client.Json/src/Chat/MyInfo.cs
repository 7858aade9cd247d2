/*
 * Defines a room-only request with no parameters beyond cmd. Its success reply carries a Person
 * profile, and no error reply type is declared here. Validate only confirms that cmd still equals
 * the request's command name.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Chat {
	/// <summary>
	/// Информация о себе (Room only)
	/// </summary>
	public class MyInfo : ClientRequest, IRoomOnly {
		public string cmd = "Chat.myInfo";

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Chat.myInfoOk";

			public Sybenia.Server.Message.Client.Json.Current.Payload.Chat.Person profile;
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<MyInfo> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Chat.myInfo");
			}
		}
	}
}
