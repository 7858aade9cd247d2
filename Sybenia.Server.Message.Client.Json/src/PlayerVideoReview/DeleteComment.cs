/*
 * Defines the request that deletes one comment within a review, with its replies. Validate runs a
 * shared static validator that requires the exact command string plus a non-blank commentId and
 * reviewId, and the success reply carries only its command string.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class DeleteComment : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.deleteComment";
        public string reviewId;
        public string commentId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<DeleteComment>
        {
            public Validator()
            {
                // A request whose cmd differs from this literal fails validation, so the literal
                // and the field default above must stay equal.
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.deleteComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.deleteCommentOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Values run from 1 to 7, with NoRights as 7.
                /// </summary>
                ReviewNotExists = 1,
                CommentNotFound,
                UserNotFound,
                GuestAuth,
                EntityMismatch,
                AuthorMismatch,
                NoRights
            }

            public string cmd = "PlayerVideoReview.deleteCommentError";
        }
    }
}
