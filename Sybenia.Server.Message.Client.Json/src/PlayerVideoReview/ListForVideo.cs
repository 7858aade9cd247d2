/*
 * Defines a paged, sorted listing of reviews for one player video, with its replies. Validate
 * hands the object to a shared static validator that checks the command string, a non-blank
 * playerVideoId, a non-negative startFrom, a positive count and non-default sort fields. OnSuccess
 * carries the reviews, a Profile array and a nullable totalCount.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class ListForVideo : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.listForVideo";
        public string playerVideoId;
        public ReviewSortBy sortBy;
        public SortOrder sortOrder;
        public int startFrom;
        public int count;
        public bool withTotalCount;
        public bool withProfiles;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<ListForVideo>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.listForVideo");
                RuleFor(_ => _.playerVideoId).NotEmpty();
                // startFrom 0 passes and -1 fails, while count must be at least 1, so a count of 0
                // fails.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count).GreaterThan(0);
                // For enum fields NotEmpty fails when the value equals the type's default, which
                // is 0, so leaving sortBy or sortOrder unassigned gets the request rejected.
                RuleFor(_ => _.sortBy).NotEmpty();
                RuleFor(_ => _.sortOrder).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.listForVideoOk";
            public Review[] reviews;
            public Profile[] profiles;
            public int? totalCount;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                EmptyFields = 1
            }

            public string cmd = "PlayerVideoReview.listForVideoError";
        }
    }
}
