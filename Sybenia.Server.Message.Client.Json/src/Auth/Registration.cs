/*
 * Defines the full registration request, which carries name, email and password along with client
 * details, and its success and error replies. Validation requires the cmd tag, appVersion,
 * deviceId, email and password. Name and platform are not checked. NotEmpty tests only presence,
 * so the format of email or password is not checked by this validator.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	/// <summary>
	/// Unlike the other request classes here, this class is not sealed.
	/// </summary>
	public class Registration : ClientRequest
	{
		public string cmd = "Auth.registration";
		public string appVersion;
		public string platform;
		public string deviceId;
		public string name;
		public string email;
		public string password;
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.registrationOk";
			public AuthInfo authInfo;
		}
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Auth.registrationError";
			/// <summary>
			/// Numbered from 1: PlayerExists is 1, EmailNotValid is 2 and PasswordNotValid is 3.
			/// </summary>
			public enum Errors
			{
				PlayerExists = 1,
				EmailNotValid,
				PasswordNotValid
			}
		}
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<Registration>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("Auth.registration");
				RuleFor(_ => _.appVersion).NotEmpty();
				RuleFor(_ => _.deviceId).NotEmpty();
				RuleFor(_ => _.email).NotEmpty();
				RuleFor(_ => _.password).NotEmpty();
			}
		}
	}
}
