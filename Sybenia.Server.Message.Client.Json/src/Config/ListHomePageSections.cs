/*
 * Defines a parameterless request for the home page layout. Its success reply returns separate
 * arrays for banner, live broadcast, player video and replay broadcast sections, plus a
 * SectionPosition array. Its error reply has only a command name, and Validate runs one static
 * validator that checks cmd alone.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage;

namespace Sybenia.Server.Message.Client.Json.Current.Config {
	/// <summary>
	/// Список секций для главной страницы
	/// </summary>
	public sealed class ListHomePageSections : ClientRequest {
		public string cmd = "Config.listHomePageSections";

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Config.listHomePageSectionsOk";

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage.BannerSection[] bannerSections;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage.LiveBroadcastSection[] liveBroadcastSections;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage.PlayerVideoSection[] playerVideoSections;

			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage.ReplayBroadcastSection[] replayBroadcastSections;

			/// <summary>
			/// Each section type travels in its own typed array, so the reply holds no single mixed
			/// list. sectionPosition is the one array whose elements are SectionPosition values
			/// rather than sections.
			/// </summary>
			public Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage.SectionPosition[] sectionPosition;
		}

		public sealed class OnError : ServerErrorResponse {
			public string cmd = "Config.listHomePageSectionsError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();

		private sealed class Validator : AbstractRequestValidator<ListHomePageSections> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Config.listHomePageSections");
			}
		}
	}
}
