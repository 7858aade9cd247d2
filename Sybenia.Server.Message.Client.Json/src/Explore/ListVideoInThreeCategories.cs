/*
 * Defines a request for videos in three categories, sized by count and ordered by sortBy and
 * sortOrder, with withProfiles as a flag. The success reply returns three PlayerVideosWithCategory
 * lists plus a Profile array, and the error reply holds only a command name. Validate applies one
 * shared static validator.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Explore {
    /// <summary>
    /// Список видео в трех категориях
    /// </summary>
    public sealed class ListVideoInThreeCategories : ClientRequest {
        public string cmd = "Explore.listVideoInThreeCategories";

        public int count;

        public SortBy sortBy;

        public SortOrder sortOrder;

        public bool withProfiles;

        public sealed class OnSuccess : ServerResponse {
            public string cmd = "Explore.listVideoInThreeCategoriesOk";

            public Sybenia.Server.Message.Client.Json.Current.Payload.Explore.PlayerVideosWithCategory list1;

            public Sybenia.Server.Message.Client.Json.Current.Payload.Explore.PlayerVideosWithCategory list2;

            public Sybenia.Server.Message.Client.Json.Current.Payload.Explore.PlayerVideosWithCategory list3;

            public Profile[] profiles;
        }

        public sealed class OnError : ServerErrorResponse {
            public string cmd = "Explore.listVideoInThreeCategoriesError";
        }

        public override ValidationResult Validate() {
            return SelfValidator.Validate(this);
        }

        private static readonly Validator SelfValidator = new Validator();

        private sealed class Validator : AbstractRequestValidator<ListVideoInThreeCategories> {
            public Validator() {
                RuleFor(_ => _.cmd).Equal("Explore.listVideoInThreeCategories");

                // For example, count 20 passes, while 0 or -5 fails.
                RuleFor(_ => _.count).GreaterThan(0);

                // NotEmpty on an enum fails when the value equals the enum's default, the value 0,
                // so sortBy and sortOrder must each hold a nonzero value. withProfiles has no
                // rule.
                RuleFor(_ => _.sortBy).NotEmpty();

                RuleFor(_ => _.sortOrder).NotEmpty();
            }
        }
    }
}
