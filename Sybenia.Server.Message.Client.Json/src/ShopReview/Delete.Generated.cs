/*
 * Defines the JSON request that deletes a review by id, with its success and error replies; the
 * success reply carries only its command name. Validate checks the command name and a non-blank
 * reviewId through a shared validator.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.delete */
    public sealed class Delete : ClientRequest
    {
        /// <summary>
        /// Created once and shared by all Delete instances.
        /// </summary>
        private static readonly Delete.Validator SelfValidator = new Delete.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "ShopReview.deleteOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Starts at 1, leaving 0 unnamed.
                /// </summary>
                GuestAuth = 1,
                ReviewNotExists = 2,
                EmptyFields = 3,
                AuthorMismatch = 4
            }
            
            public string cmd = "ShopReview.deleteError";
        }
        public string cmd = "ShopReview.delete";
        public string reviewId;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<Delete>
        {
            public Validator()
            {
                // Fails if deserialization replaced cmd with any other string.
                RuleFor(_ => _.cmd).Equal("ShopReview.delete");
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }
    }
}
