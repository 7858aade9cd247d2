/*
 * Defines Broadcast.findOwnActive, a request with no fields of its own. OnSuccess returns a V0
 * Broadcast, a clientEndpoint string and a canBecomeOwner flag. OnError uses the codes GuestAuth
 * or PlayerNotFound. Validation checks only requestId and cmd.
 */
using Sybenia.Server.Message.Client.Json.V0.Payload.Broadcast;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.V0.Broadcast
{
	public sealed class FindOwnActive : ClientRequest
	{
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}

		public string cmd = "Broadcast.findOwnActive";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			/// <summary>
			/// The type name is fully qualified because the enclosing namespace is also named
			/// Broadcast.
			/// </summary>
			public V0.Payload.Broadcast.Broadcast broadcast;
			public string clientEndpoint;
			public bool canBecomeOwner;
			public string cmd = "Broadcast.findOwnActiveOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Broadcast.findOwnActiveError";

			public enum Errors
			{
				GuestAuth = 1,
				PlayerNotFound = 2,
			}
		}

		private sealed class Validator : AbstractRequestValidator<FindOwnActive>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Broadcast.findOwnActive");
			}
		}
	}

}
