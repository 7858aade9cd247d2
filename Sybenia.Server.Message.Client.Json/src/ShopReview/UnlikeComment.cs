/*
 * Describes the request that removes a like from a comment on a shop review, along with its
 * replies. The request names both the review and the comment. On success the reply returns the
 * comment's CommentViewInfo. The error codes cover a missing review or comment, a guest caller and
 * EntityMismatch. Validate runs one static Validator.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    public sealed class UnlikeComment : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "ShopReview.unlikeComment";
        public string reviewId;
        public string commentId;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<UnlikeComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.unlikeComment");
                // Both ids must be non-empty: NotEmpty rejects null, "" and whitespace-only
                // strings.
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "ShopReview.unlikeCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReviewNotExists = 1,
                CommentNotFound = 2,
                GuestAuth = 3,
                EntityMismatch = 4
            }

            public string cmd = "ShopReview.unlikeCommentError";
        }
    }
}
