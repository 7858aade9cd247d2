/*
 * Defines a request carrying an array of gift ids, with a success reply holding a Description
 * array and an error reply with only a command name. Validate checks only cmd, so ids may be null
 * or empty and still pass.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Gift {
	/// <summary>
	/// Описание отдельного подарка
	/// </summary>
	public class GetDescription : ClientRequest {
		public string cmd = "Gift.getDescription";

		public string[] ids;

		public class OnSuccess : ServerResponse {
			public string cmd = "Gift.getDescriptionOk";

			public Sybenia.Server.Message.Client.Json.Current.Payload.Gift.Description[] description;
		}

		public class OnError : ServerErrorResponse {
			public string cmd = "Gift.getDescriptionError";

		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<GetDescription> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Gift.getDescription");
			}
		}
	}
}
