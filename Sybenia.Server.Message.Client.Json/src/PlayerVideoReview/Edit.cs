/*
 * Defines the request that replaces a review's rate and text, with its replies. Validate uses one
 * shared static validator that needs the exact command string, a non-blank reviewId and text, and
 * a rate between 0 and 5 inclusive, and the success reply returns a Review.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class Edit : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.edit";
        public string reviewId;
        public int rate;
        public string text;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Edit>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.edit");
                RuleFor(_ => _.reviewId).NotEmpty();
                // This is the same range that Create enforces: 0 and 5 pass, and 6 fails.
                RuleFor(_ => _.rate).InclusiveBetween(0, 5);
                RuleFor(_ => _.text).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.editOk";
            public Review review;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Declaration order fixes the numbers, so AuthorMismatch is 4.
                /// </summary>
                GuestAuth = 1,
                ReviewNotExists,
                EmptyFields,
                AuthorMismatch
            }

            public string cmd = "PlayerVideoReview.editError";
        }
    }
}
