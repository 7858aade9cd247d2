/*
 * Defines the JSON request that replaces the text parts of one comment on a review, with its
 * replies. The success reply returns the comment's view info, and the error reply carries one of
 * eight codes. Validate checks, through a shared validator, the command name, non-blank reviewId
 * and commentId, and that textParts is present.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.editComment */
    public sealed class EditComment : ClientRequest
    {
        /// <summary>
        /// Created once for the type and shared by all instances.
        /// </summary>
        private static readonly EditComment.Validator SelfValidator = new EditComment.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Comment.CommentViewInfo commentViewInfo;
            public string cmd = "ShopReview.editCommentOk";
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
                EditTimePassed = 6,
                AuthorMismatch = 7,
                /// <summary>
                /// Codes run from 1 to 8, with no member for 0.
                /// </summary>
                UserBanned = 8
            }
            
            public string cmd = "ShopReview.editCommentError";
        }
        public string cmd = "ShopReview.editComment";
        public string reviewId;
        public string commentId;
        /// <summary>
        /// Only null fails validation; an empty list passes.
        /// </summary>
        public System.Collections.Generic.List<Payload.Comment.TextStructurePart> textParts;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<EditComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.editComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
                RuleFor(_ => _.textParts).NotNull();
            }
        }
    }
}
