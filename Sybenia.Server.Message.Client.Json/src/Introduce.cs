using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current
{
	/// <summary>
	/// App may use this command in order to introduce itself to the server.
	/// Server may answer to it with update suggestion.
	/// </summary>
	public sealed class Introduce : ClientRequest
	{
		public string appVersion;
		public string platform;


		public override ValidationResult Validate()
		{
			return validator.Validate(this);
		}


		/// <summary>
		/// Unlike other commands, these identifiers carry no "Group." prefix.
		/// </summary>
		public string cmd = "Introduce";

		private static readonly Validator validator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public string cmd = "IntroduceOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			/// <summary>
			/// Links a client may use when the server asks it to update.
			/// </summary>
			public string ItunesUpdateUrl;
			public string AppstoreUpdateUrl;

			public string cmd = "IntroduceError";
		}

		private sealed class Validator : AbstractRequestValidator<Introduce>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Introduce");
				// platform is not checked, so it may be missing.
				RuleFor(_ => _.appVersion).NotEmpty();
			}
		}
	}
}
