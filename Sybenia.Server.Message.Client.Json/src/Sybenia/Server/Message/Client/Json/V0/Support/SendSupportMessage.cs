/*
 * Defines the V0 support message request, which sends message text with an appVersion string
 * rather than the V1 DeviceData. Both fields must be non-empty and not only whitespace. Replies
 * use the unsuffixed command names, while their error codes match the V1 version, with 1 for
 * PlayerNotFound and 2 for GuestAuth.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.V0.Support
{
	/// <summary>
	/// Send support message from user (V0)
	/// </summary>
	public class SendSupportMessage : ClientRequest
	{
		public string message;
		public string appVersion;
		
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}
		
		
		
		public string cmd = "Player.sendSupportMessage";
		
		private static readonly Validator SelfValidator = new Validator();



		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Player.sendSupportMessageOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Player.sendSupportMessageError";

			public enum Errors
			{
				PlayerNotFound = 1,
				GuestAuth = 2,
			}
		}

		private sealed class Validator : AbstractRequestValidator<SendSupportMessage>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Player.sendSupportMessage");
				RuleFor(_ => _.appVersion).NotEmpty();
				RuleFor(_ => _.message).NotEmpty();
			}
		}
	}

	
}
