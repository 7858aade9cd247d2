/*
 * Defines the request for removing a like from a review, with its replies. Validate checks the
 * command string and that the review id is non-empty. OnSuccess returns the review.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class Unlike : ClientRequest
    {
        public string cmd = "PlayerVideoReview.unlike";

        public string reviewId;

        private class Validator : AbstractRequestValidator<Unlike>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd            ).Equal("PlayerVideoReview.unlike");
                // NotEmpty rejects null, empty and whitespace-only review ids.
                RuleFor(_ => _.reviewId       ).NotEmpty();

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.unlikeOk";

            /// <summary>
            /// Returns the review as it stands after the unlike, not just an acknowledgement.
            /// </summary>
            public Review review;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideoReview.unlikeError";

            public enum Errors
            {
                /// <summary>
                /// The numbers are explicit. GuestAuth is 1 here but 3 in UnlikeComment.
                /// </summary>
                GuestAuth        = 1,
                ReviewNotExists  = 2,
                EmptyFields      = 3,
            }
        }
    }
}
