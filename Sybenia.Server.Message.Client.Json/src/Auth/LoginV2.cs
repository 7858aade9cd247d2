/*
 * Defines the loginV2 request and its replies. It has the same fields and validation shape as
 * Login, but loginData uses the current LoginData payload, and social logins carry a generic
 * accessToken. Validation requires the cmd "Auth.loginV2", appVersion, deviceId and loginData.
 * Password logins also need password and loginName, while facebook and instagram logins need
 * accessToken.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	public sealed class LoginV2 : ClientRequest
	{
		public string cmd = "Auth.loginV2";
		public string appVersion;
		public string platform;
		public string deviceId;
		public LoginData loginData;
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.loginOkV2";
			public AuthInfo authInfo;
		}
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Auth.loginErrorV2";
			public enum Errors
			{
				WrongCredentials = 1,
				/// <summary>
				/// Value 2 covers any social login type, where the Login reply names facebook only.
				/// </summary>
				NoProfileForSocialNetworkLogin,
				InvalidUsername,
				InvalidPassword
			}
		}
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<LoginV2>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("Auth.loginV2");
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
				// Facebook or instagram logins need accessToken. Any type other than these and
				// password gets no credential rule here, only the NotNull check on type.
				this.When(@as => @as.loginData != null && (@as.loginData.type == LoginType.facebook || @as.loginData.type == LoginType.instagram), delegate
				{
					RuleFor(_ => _.loginData.accessToken).NotEmpty();
				});
			}
		}
	}
}
