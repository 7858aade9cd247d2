/*
 * Defines the Player.updateEmail request with an email and a password, plus its Ok and Error
 * replies. Validate applies one shared validator built once for the type.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
	public sealed class UpdateEmail : ClientRequest {
		public string cmd = "Player.updateEmail";
		public string email;
		public string password;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Player.updateEmailOk";
		}

		public sealed class OnError : ServerErrorResponse {
			/// <summary>
			/// Codes start at 1, so the default value 0 of Errors matches no named member.
			/// </summary>
			public enum Errors {
				PlayerNotFound = 1,
				PlayerEmailExists = 2,
				WrongPassword = 3,
				GuestAuth = 4,
				EmailNotValid = 5
			}

			public string cmd = "Player.updateEmailError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<UpdateEmail> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Player.updateEmail");
				// Checks the address shape with FluentValidation's email rule; the password rule
				// below requires a non-blank value.
				RuleFor(_ => _.email).EmailAddress();
				RuleFor(_ => _.password).NotEmpty();
			}
		}
	}
}
