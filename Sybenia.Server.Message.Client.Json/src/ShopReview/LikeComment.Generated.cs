/*
 * Defines the JSON request that likes one comment on a review, returning the comment's view info
 * on success or one of four error codes on failure. Validate uses a shared validator that checks
 * the command name and that commentId and reviewId are non-blank.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.likeComment */
    public sealed class LikeComment : ClientRequest
    {
        /// <summary>
        /// Created once and reused by every Validate call.
        /// </summary>
        private static readonly LikeComment.Validator SelfValidator = new LikeComment.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Comment.CommentViewInfo commentViewInfo;
            public string cmd = "ShopReview.likeCommentOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// GuestAuth is 3 here but 4 in AddComment, so a numeric code means something only
                /// together with its request type.
                /// </summary>
                ReviewNotExists = 1,
                CommentNotFound = 2,
                GuestAuth = 3,
                EntityMismatch = 4
            }
            
            public string cmd = "ShopReview.likeCommentError";
        }
        public string cmd = "ShopReview.likeComment";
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
                RuleFor(_ => _.cmd).Equal("ShopReview.likeComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }
    }
}
