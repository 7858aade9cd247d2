/*
 * Defines the loginV3 request and its replies. Its validation matches LoginV2 rule for rule, apart
 * from the expected cmd tag. Besides separate OnSuccess and OnError messages, it declares a
 * Response envelope with fields for both a success and an error, sent under one cmd tag.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	public sealed class LoginV3 : ClientRequest
	{
		public string cmd = "Auth.loginV3";
		public string appVersion;
		public string platform;
		public string deviceId;
		public LoginData loginData;
		/// <summary>
		/// Carries the outcome under the single cmd "Auth.loginV3Response". Nothing in this class
		/// sets or checks which of success and error is filled.
		/// </summary>
		public sealed class Response : ServerResponse
		{
			public string cmd = "Auth.loginV3Response";
			public LoginV3.OnSuccess success;
			public LoginV3.OnError error;

		}
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.loginOkV3";
			public AuthInfo authInfo;
		}
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Auth.loginErrorV3";
			public enum Errors
			{
				/// <summary>
				/// Codes run 1 to 4, the same values as the LoginV2 error enum.
				/// </summary>
				WrongCredentials = 1,
				NoProfileForSocialNetworkLogin,
				InvalidUsername,
				InvalidPassword
			}
		}
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		/// <summary>
		/// The validator is static and built once, so the rules below are constructed a single time
		/// and reused for every LoginV3 instance validated.
		/// </summary>
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<LoginV3>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("Auth.loginV3");
				RuleFor(_ => _.appVersion).NotEmpty();
				RuleFor(_ => _.deviceId).NotEmpty();
				RuleFor(_ => _.loginData).NotNull();
				this.When(@as => @as.loginData != null, delegate
				{
					RuleFor(_ => _.loginData.type).NotNull();
				});
				this.When(@as => @as.loginData != null && @as.loginData.type == LoginType.password, delegate
				{
					RuleFor(_ => _.loginData.password).NotEmpty();
					RuleFor(_ => _.loginData.loginName).NotEmpty();
				});
				// Facebook and instagram both need a non-empty accessToken.
				this.When(@as => @as.loginData != null && (@as.loginData.type == LoginType.facebook || @as.loginData.type == LoginType.instagram), delegate
				{
					RuleFor(_ => _.loginData.accessToken).NotEmpty();
				});
			}
		}
	}
}
