/*
 * Defines Player.updateProfile, where the client sends a full set of profile fields. The reply is
 * either a Profile and Details pair or an error coded ErrorProfileNotFound or GuestAuth.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.V0.Player
{
	public class UpdateProfile : ClientRequest
	{
		public Gender gender;
		public string avatarUrl;
		public string fullName;
		public string location;
		public string phoneNumber;
		public string workingEmail;
		public string website;
		public string info;
		public string graduate;
		public string work;
		public SkinColor skinColor;

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}

		public string cmd = "Player.updateProfile";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public Current.Payload.Player.Profile profile;
			public Current.Payload.Player.Details details;

			public string cmd = "Player.updateProfileOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Player.updateProfileError";

			public enum Errors
			{
				ErrorProfileNotFound = 1,
				GuestAuth = 2,
			}
		}

		private sealed class Validator : AbstractRequestValidator<UpdateProfile>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Player.updateProfile");
				// Only fullName, gender, avatarUrl and skinColor have rules, so the other strings
				// may be null. NotNull still accepts an empty fullName or avatarUrl, for example
				// "" passes.
				RuleFor(_ => _.fullName).NotNull();
				RuleFor(_ => _.gender).NotNull();
				RuleFor(_ => _.avatarUrl).NotNull();
				RuleFor(_ => _.skinColor).NotNull();
			}
		}
	}
}
