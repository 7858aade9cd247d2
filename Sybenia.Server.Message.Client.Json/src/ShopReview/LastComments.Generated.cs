/*
 * Defines the JSON request that reads the latest comments on a review, optionally with the
 * commenters' profiles, together with its replies. Validate runs a shared validator that checks
 * the command name, a non-blank reviewId and a positive count.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.lastComments */
    public sealed class LastComments : ClientRequest
    {
        private static readonly LastComments.Validator SelfValidator = new LastComments.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public System.Collections.Generic.List<Payload.Comment.CommentViewInfo> lastComments;
            /// <summary>
            /// Profile list sent next to the comments.
            /// </summary>
            public System.Collections.Generic.List<Payload.Player.Profile> userProfiles;
            public string cmd = "ShopReview.lastCommentsOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReviewNotExists = 1,
                EntityMismatch = 2
            }
            
            public string cmd = "ShopReview.lastCommentsError";
        }
        public string cmd = "ShopReview.lastComments";
        public string reviewId;
        /// <summary>
        /// No rule applies, so this may be null or empty.
        /// </summary>
        public string referencedCommentId;
        /// <summary>
        /// Must be at least 1; no upper bound is set here, so any positive int passes.
        /// </summary>
        public int count;
        /// <summary>
        /// Not validated, and false when left out of the JSON.
        /// </summary>
        public bool withProfiles;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<LastComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.lastComments");
                RuleFor(_ => _.reviewId).NotEmpty();
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
