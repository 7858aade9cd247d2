/*
 * Defines the request for removing a like from a comment on a review, with its replies. Validate
 * requires the command string and non-empty comment and review ids. OnSuccess returns the
 * comment's view data.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class UnlikeComment : ClientRequest
    {
        public string cmd = "PlayerVideoReview.unlikeComment";

        public string reviewId;
        public string commentId;

        private class Validator : AbstractRequestValidator<UnlikeComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd          ).Equal("PlayerVideoReview.unlikeComment");
                // Both ids use NotEmpty, so null, empty and whitespace-only values fail.
                RuleFor(_ => _.commentId    ).NotEmpty();
                RuleFor(_ => _.reviewId     ).NotEmpty();

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.unlikeCommentOk";

            /// <summary>
            /// Carries the comment's view data rather than a bare acknowledgement.
            /// </summary>
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideoReview.unlikeCommentError";

            public enum Errors
            {
                /// <summary>
                /// The values run from 1 to 4. GuestAuth is 3 here, unlike in Unlike.
                /// </summary>
                ReviewNotExists  = 1,
                CommentNotFound  = 2,
                GuestAuth        = 3,
                EntityMismatch   = 4,
            }
        }
    }
}
