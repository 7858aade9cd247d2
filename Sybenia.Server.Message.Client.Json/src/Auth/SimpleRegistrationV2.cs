/*
 * Defines the simpleRegistrationV2 request. Its request fields and validation match
 * SimpleRegistration, and every cmd tag carries a V2 suffix. It adds a Response envelope that
 * holds both success and error fields under the cmd "Auth.simpleRegistrationV2Response".
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	public sealed class SimpleRegistrationV2 : ClientRequest
	{
		public string cmd = "Auth.simpleRegistrationV2";
		public string appVersion;
		public string platform;
		public string deviceId;
		public string email;
		public bool isSubscribe;
		/// <summary>
		/// Envelope for the outcome. A reader must check which of success or error is populated,
		/// because this class sets neither.
		/// </summary>
		public sealed class Response : ServerResponse
		{
			public string cmd = "Auth.simpleRegistrationV2Response";
			public SimpleRegistrationV2.OnSuccess success;
			public SimpleRegistrationV2.OnError error;

		}
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.simpleRegistrationV2Ok";
			public AuthInfo authInfo;
		}
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Auth.simpleRegistrationV2Error";
			public enum Errors
			{
				/// <summary>
				/// PlayerExists is 1 and EmailNotValid is 2, the same codes as in
				/// SimpleRegistration.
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
		private sealed class Validator : AbstractRequestValidator<SimpleRegistrationV2>
		{
			public Validator()
			{
				// This rule rejects any message whose tag differs from the field default, so a
				// request carrying another command's cmd fails validation.
				RuleFor(_ => _.cmd).Equal("Auth.simpleRegistrationV2");
				RuleFor(_ => _.appVersion).NotEmpty();
				RuleFor(_ => _.deviceId).NotEmpty();
				RuleFor(_ => _.email).NotEmpty();
			}
		}
	}
}
