/*
 * Defines Player.setNickname, where the client proposes newNickname, which must be non-empty and
 * not only whitespace. Both OnSuccess and OnError carry an actualNickname field, so the error
 * reply also has a slot for a nickname. Errors are coded AlreadyUsed, GuestAuth or
 * InvalidNickname.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.V0.Player
{
	public sealed class SetNickname : ClientRequest
	{
		public string newNickname;

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}


		public string cmd = "Player.setNickname";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public string actualNickname;

			public string cmd = "Player.setNicknameOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string actualNickname;

			public string cmd = "Player.setNicknameError";

			public enum Errors
			{
				AlreadyUsed = 1,
				GuestAuth = 2,
				InvalidNickname = 3,
			}
		}

		private sealed class Validator : AbstractRequestValidator<SetNickname>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Player.setNickname");
				RuleFor(_ => _.newNickname).NotEmpty();
			}
		}
	}
}
