/*
 * Defines the request that likes a review, with its replies. Validate runs one shared static
 * validator that requires the exact command string and a non-blank reviewId, and OnSuccess sends
 * back a Review.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class Like : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.like";
        public string reviewId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Like>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.like");
                // Whitespace-only ids fail, as do null and empty ones.
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.likeOk";
            public Review review;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// The values are GuestAuth 1, ReviewNotExists 2 and EmptyFields 3.
                /// </summary>
                GuestAuth = 1,
                ReviewNotExists,
                EmptyFields
            }

            public string cmd = "PlayerVideoReview.likeError";
        }
    }
}
