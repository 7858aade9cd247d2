/*
 * Defines a parameterless request whose success reply carries four SearchSuggestion arrays: one
 * for all suggestions and one each for learn, shop and user. Its error reply holds only a command
 * name. Validate delegates to a single static validator that checks nothing but cmd.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Config;

namespace Sybenia.Server.Message.Client.Json.Current.Config {
	/// <summary>
	/// Список категорий поиска
	/// </summary>
	public sealed class ListSearchSuggestions : ClientRequest {
		public string cmd = "Config.listSearchSuggestions";

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Config.listSearchSuggestionsOk";

			/// <summary>
			/// The four fields share one element type, so only the field name tells the groups
			/// apart.
			/// </summary>
			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.SearchSuggestion[] allSuggestions;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.SearchSuggestion[] learnSuggestions;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.SearchSuggestion[] shopSuggestions;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.SearchSuggestion[] userSuggestions;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Config.listSearchSuggestionsError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<ListSearchSuggestions> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Config.listSearchSuggestions");
			}
		}
	}
}
