/*
 * Defines the JSON login request and its success and error replies, each marked by a fixed cmd
 * string. Validate runs a single static validator. It requires the cmd tag, appVersion, deviceId
 * and loginData. It then checks credentials by login type: password logins need password and
 * loginName, and facebook logins need facebookToken.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	public sealed class Login : ClientRequest
	{
		public string cmd = "Auth.login";
		public string appVersion;
		public string platform;
		public string deviceId;
		/// <summary>
		/// Uses the V0 payload type, while LoginV2 and LoginV3 take the current LoginData, which
		/// carries accessToken instead of facebookToken.
		/// </summary>
		public V0.Payload.LoginData loginData;
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.loginOk";
			public AuthInfo authInfo;
		}
		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Auth.loginError";
			public enum Errors
			{
				/// <summary>
				/// Numbering starts at 1, so the members that follow are 2, 3 and 4.
				/// </summary>
				WrongCredentials = 1,
				NoProfileForFacebookLogin,
				InvalidUsername,
				InvalidPassword
			}
		}
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		private static readonly Validator SelfValidator = new Validator();
		private sealed class Validator : AbstractRequestValidator<Login>
		{
			public Validator()
			{
				RuleFor(_ => _.cmd).Equal("Auth.login");
				RuleFor(_ => _.appVersion).NotEmpty();
				RuleFor(_ => _.deviceId).NotEmpty();
				RuleFor(_ => _.loginData).NotNull();
				// Each When guard keeps the nested rules from reading a null loginData. The
				// NotNull rule above reports that case instead.
				this.When(@as => @as.loginData != null, delegate
				{
					RuleFor(_ => _.loginData.type).NotNull();
				});
				this.When(@as => @as.loginData != null && @as.loginData.type == LoginType.password, delegate
				{
					RuleFor(_ => _.loginData.password).NotEmpty();
					RuleFor(_ => _.loginData.loginName).NotEmpty();
				});
				this.When(@as => @as.loginData != null && @as.loginData.type == LoginType.facebook, delegate
				{
					RuleFor(_ => _.loginData.facebookToken).NotEmpty();
				});
			}
		}
	}
}
