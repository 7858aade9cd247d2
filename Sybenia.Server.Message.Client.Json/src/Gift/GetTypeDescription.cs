/*
 * Defines a request taking an array of ids whose success reply returns a TypeDescription array,
 * paired with an error reply that has no error codes. The shared static validator checks cmd alone
 * and leaves ids unchecked, so a null array still validates.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Gift {
	/// <summary>
	/// Описание категории подарков
	/// </summary>
	public class GetTypeDescription : ClientRequest {
		public string cmd = "Gift.getTypeDescription";

		public string[] ids;

		public class OnSuccess : ServerResponse {
			public string cmd = "Gift.getTypeDescriptionOk";

			public Sybenia.Server.Message.Client.Json.Current.Payload.Gift.TypeDescription[] description;
		}

		public class OnError : ServerErrorResponse {
			public string cmd = "Gift.getTypeDescriptionError";

		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<GetTypeDescription> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Gift.getTypeDescription");
			}
		}
	}
}
