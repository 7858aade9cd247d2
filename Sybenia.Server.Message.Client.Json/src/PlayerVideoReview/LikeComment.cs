/*
 * Defines the request that likes one comment in a review, with its replies. Validate passes the
 * object to a shared static validator that checks the command string and a non-blank commentId and
 * reviewId, and OnSuccess returns the comment as a CommentViewInfo.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class LikeComment : ClientRequest
    {
        /// <summary>
        /// The field is static, so the validator is built once and shared by all instances.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.likeComment";
        public string reviewId;
        public string commentId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<LikeComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.likeComment");
                // NotEmpty fails null, empty and whitespace-only strings.
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.likeCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// The four reasons are numbered 1 to 4, and EntityMismatch is 4.
                /// </summary>
                ReviewNotExists = 1,
                CommentNotFound,
                GuestAuth,
                EntityMismatch
            }

            public string cmd = "PlayerVideoReview.likeCommentError";
        }
    }
}
