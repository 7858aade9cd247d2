/*
 * Defines the v1 profile update request: the client sends profile and details versions with the
 * editable profile fields, and both replies carry a Profile and a Details. Validate runs one
 * shared validator created when the type is initialized.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
	public class UpdateProfile : ClientRequest {
		public string cmd = "Player.updateProfile_v1";
		/// <summary>
		/// These numbers pair with the version fields of Profile and Details, and the error codes
		/// include a separate mismatch for each.
		/// </summary>
		public int profileVersion;
		public int detailsVersion;
		public Payload.Gender gender;
		public string avatarUrl;
		public string fullName;
		public string location;
		public string phoneNumber;
		public string workingEmail;
		public string website;
		public string info;
		public string graduate;
		public string work;
		public Payload.SkinColor skinColor;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Player.updateProfileOk_v1";
			public Payload.Player.Profile profile;
			public Payload.Player.Details details;
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				ErrorProfileNotFound = 1,
				GuestAuth = 2,
				ProfileVersionMismatch = 3,
				DetailsVersionMismatch = 4,
				WorkingEmailNotValid = 5
			}

			public string cmd = "Player.updateProfileError_v1";
			public Payload.Player.Profile profile;
			public Payload.Player.Details details;
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<UpdateProfile> {
			public Validator() {
				// The _v1 suffix keeps this command distinct from Player.updateProfile_v2, so each
				// validator accepts only its own cmd value.
				RuleFor(_ => _.cmd).Equal("Player.updateProfile_v1");
				RuleFor(_ => _.fullName).NotNull();
				RuleFor(_ => _.gender).NotNull();
				RuleFor(_ => _.avatarUrl).NotNull();
				RuleFor(_ => _.skinColor).NotNull();
			}
		}
	}
}
