/*
 * Defines the JSON request that reads a batch of a review's comments positioned by
 * lastAvailableCommentId, optionally with profiles, together with its replies. Validate checks,
 * through a shared validator, the command name, non-blank reviewId and lastAvailableCommentId, and
 * a positive count.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.previousComments */
    public sealed class PreviousComments : ClientRequest
    {
        private static readonly PreviousComments.Validator SelfValidator = new PreviousComments.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public System.Collections.Generic.List<Payload.Comment.CommentViewInfo> previousComments;
            public System.Collections.Generic.List<Payload.Player.Profile> userProfiles;
            public string cmd = "ShopReview.previousCommentsOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Three codes, numbered 1 to 3.
                /// </summary>
                ReviewNotExists = 1,
                CommentNotFound = 2,
                EntityMismatch = 3
            }
            
            public string cmd = "ShopReview.previousCommentsError";
        }
        public string cmd = "ShopReview.previousComments";
        public string reviewId;
        public string lastAvailableCommentId;
        /// <summary>
        /// Optional, since no rule applies and null passes.
        /// </summary>
        public string referencedCommentId;
        public int count;
        public bool withProfiles;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<PreviousComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.previousComments");
                RuleFor(_ => _.reviewId).NotEmpty();
                // Required here, unlike referencedCommentId, so null, empty or whitespace fails.
                RuleFor(_ => _.lastAvailableCommentId).NotEmpty();
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
