/*
 * Defines the logout request, tagged "Auth.logoutByUser", and its success reply. No error reply is
 * declared.
 */
using FluentValidation;
using FluentValidation.Results;
namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
	public sealed class LogoutByUser : ClientRequest
	{
		public string cmd = "Auth.logoutByUser";
		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Auth.logoutByUserOk";
		}
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		private static readonly Validator SelfValidator = new Validator();
		/// <summary>
		/// Declares no rules of its own, so Validate applies only what AbstractRequestValidator
		/// defines.
		/// </summary>
		private class Validator : AbstractRequestValidator<LogoutByUser>
		{
		}
	}
}
