/*
 * Defines the V1 support message request, which carries message text and a DeviceData object,
 * together with its empty success reply and coded error reply. The V1 suffix on every command
 * string keeps it apart from the V0 SendSupportMessage, which uses the unsuffixed names.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Support
{
	/// <summary>
	/// Send support message from user
	/// </summary>
	public class SendSupportMessage : ClientRequest
	{
		public string message;
		public DeviceData deviceData;

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}



		public string cmd = "Player.sendSupportMessageV1";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "Player.sendSupportMessageOkV1";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Player.sendSupportMessageErrorV1";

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
				RuleFor(_ => _.cmd).Equal("Player.sendSupportMessageV1");
				// deviceData must be present, but its contents are not validated. message must be
				// non-empty and not only whitespace.
				RuleFor(_ => _.deviceData).NotNull();
				RuleFor(_ => _.message).NotEmpty();
			}
		}
	}
}
