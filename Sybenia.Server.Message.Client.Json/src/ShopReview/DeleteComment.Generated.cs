/*
 * Defines the JSON request that deletes one comment on a review, naming the comment by both
 * reviewId and commentId. Validate runs a shared validator that checks the command name and that
 * neither id is null, empty or whitespace. The success reply holds only its command name.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.deleteComment */
    public sealed class DeleteComment : ClientRequest
    {
        private static readonly DeleteComment.Validator SelfValidator = new DeleteComment.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "ShopReview.deleteCommentOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReviewNotExists = 1,
                CommentNotFound = 2,
                UserNotFound = 3,
                GuestAuth = 4,
                EntityMismatch = 5,
                AuthorMismatch = 6,
                /// <summary>
                /// Seven codes, numbered 1 to 7.
                /// </summary>
                NoRights = 7
            }
            
            public string cmd = "ShopReview.deleteCommentError";
        }
        public string cmd = "ShopReview.deleteComment";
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
                RuleFor(_ => _.cmd).Equal("ShopReview.deleteComment");
                // Checked alongside reviewId, so the request fails if either id is null, empty or
                // whitespace.
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }
    }
}
