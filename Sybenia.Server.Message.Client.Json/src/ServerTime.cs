/*
 * Defines the Service.serverTime request, which carries nothing beyond cmd and requestId. Its
 * OnSuccess reply holds the server time as an int timestamp, and no error reply type is declared.
 * Validate checks that requestId is non-null and that cmd matches.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current
{
	/// <summary>
	/// Get Unix time from server
	/// </summary>
	public sealed class ServerTime : ClientRequest
	{
		public override ValidationResult Validate()
		{
			return validator.Validate(this);
		}

		public string cmd = "Service.serverTime";

		private static readonly Validator validator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			/// <summary>
			/// Unix time
			/// </summary>
			public int timestamp;

			public string cmd = "Service.serverTimeOk";
		}

		private sealed class Validator : AbstractRequestValidator<ServerTime>
		{
			public Validator()
			{
				// Command validation
				RuleFor(auth => auth.cmd).Equal("Service.serverTime");
			}
		}
	}
}
