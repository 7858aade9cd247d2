/*
 * Defines a paged request for home page sections identified by listId, with startFrom, count, a
 * per-section item count and a total-count flag. The success reply returns listId and an
 * AbstractContentSection array.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage;

namespace Sybenia.Server.Message.Client.Json.Current.Config {
	/// <summary>
	/// Список секций для главной страницы V1
	/// </summary>
	public sealed class ListHomePageSectionsV1 : ClientRequest {
		public string cmd = "Config.listHomePageSectionsV1";

		public string listId;

		public int sectionItemCount;

		public int startFrom;

		public int count;

		public bool withTotalCount;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Config.listHomePageSectionsV1Ok";

			public string listId;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage.AbstractContentSection[] contentSections;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Config.listHomePageSectionsV1Error";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<ListHomePageSectionsV1> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Config.listHomePageSectionsV1");

				// For example, startFrom 0 with count 10 and sectionItemCount 5 passes, but count
				// 0, sectionItemCount 0 or startFrom -1 fails. listId and withTotalCount carry no
				// rule.
				RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);

				RuleFor(_ => _.count).GreaterThan(0);

				RuleFor(_ => _.sectionItemCount).GreaterThan(0);
			}
		}
	}
}
