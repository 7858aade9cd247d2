/*
 * Defines a registration request that needs only an email plus client details and a subscription
 * flag, and its success and error replies. Validation requires the cmd tag, appVersion, deviceId
 * and email. The error reply has no password code because no password is sent.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	public class SimpleRegistration : ClientRequest
	{
		public string cmd = "Auth.simpleRegistration";
		public string appVersion;
		public string platform;
		public string deviceId;
		public string email;
		/// <summary>
		/// A bool keeps its default of false unless set, and no validation rule touches it.
		/// </summary>
		public bool isSubscribe;
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.simpleRegistrationOk";
			public AuthInfo authInfo;
		}
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Auth.simpleRegistrationError";
			public enum Errors
			{
				/// <summary>
				/// PlayerExists is 1 and EmailNotValid is 2.
				/// </summary>
				PlayerExists = 1,
				EmailNotValid
			}
		}
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<SimpleRegistration>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("Auth.simpleRegistration");
				RuleFor(_ => _.appVersion).NotEmpty();
				RuleFor(_ => _.deviceId).NotEmpty();
				RuleFor(_ => _.email).NotEmpty();
			}
		}
	}
}
