/*
 * Defines the Player.updatePassword request with old and new password strings and its Ok and Error
 * replies, checked by one shared validator.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
	public sealed class UpdatePassword : ClientRequest {
		public string cmd = "Player.updatePassword";
		public string oldPassword;
		public string newPassword;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Player.updatePasswordOk";
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				PlayerNotFound = 1,
				PasswordNotValid = 2,
				WrongPassword = 3,
				GuestAuth = 4
			}

			public string cmd = "Player.updatePasswordError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<UpdatePassword> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Player.updatePassword");
				RuleFor(_ => _.oldPassword).NotEmpty();
				// The new password must be non-blank and from 6 to 35 characters inclusive: 5
				// characters fails, 6 and 35 pass, 36 fails.
				RuleFor(_ => _.newPassword).NotEmpty().MinimumLength(6).MaximumLength(35);
			}
		}
	}
}
