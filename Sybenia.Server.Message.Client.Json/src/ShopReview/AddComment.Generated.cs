/*
 * Defines the JSON request that adds a comment to a shop review, together with its success and
 * error reply shapes. Validate passes the instance to one shared validator, which checks the
 * command name and that reviewId and textParts are present.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.addComment */
    public sealed class AddComment : ClientRequest
    {
        /// <summary>
        /// Built once when the type initializes, then reused by every Validate call on any
        /// AddComment instance.
        /// </summary>
        private static readonly AddComment.Validator SelfValidator = new AddComment.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Comment.CommentViewInfo commentViewInfo;
            public string cmd = "ShopReview.addCommentOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Numbering starts at 1, so 0 names no member.
                /// </summary>
                ReviewNotExists = 1,
                ReferencedCommentNotFound = 2,
                UserNotFound = 3,
                GuestAuth = 4,
                EntityMismatch = 5,
                CommentingDisabled = 6,
                UserBanned = 7
            }
            
            public string cmd = "ShopReview.addCommentError";
        }
        public string cmd = "ShopReview.addComment";
        public string reviewId;
        public System.Collections.Generic.List<Payload.Comment.TextStructurePart> textParts;
        /// <summary>
        /// No rule covers this field, so null or empty passes validation.
        /// </summary>
        public string referencedCommentId;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<AddComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.addComment");
                // NotNull, not NotEmpty, so an empty string passes here.
                RuleFor(_ => _.reviewId).NotNull();
                // An empty list passes; only a missing list fails.
                RuleFor(_ => _.textParts).NotNull();
            }
        }
    }
}
