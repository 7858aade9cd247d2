/*
 * Defines the JSON request that replaces a review's rate and text, with a reply that carries
 * either the updated review or an error code. Validate uses one shared validator that checks the
 * command name, a non-blank reviewId, a rate from 0 to 5 and non-blank text.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.edit */
    public sealed class Edit : ClientRequest
    {
        private static readonly Edit.Validator SelfValidator = new Edit.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review review;
            public string cmd = "ShopReview.editOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                ReviewNotExists = 2,
                EmptyFields = 3,
                AuthorMismatch = 4
            }
            
            public string cmd = "ShopReview.editError";
        }
        /// <summary>
        /// The initializer sets the only value the validator accepts.
        /// </summary>
        public string cmd = "ShopReview.edit";
        public string reviewId;
        public int rate;
        public string text;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<Edit>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.edit");
                RuleFor(_ => _.reviewId).NotEmpty();
                // Same inclusive 0-to-5 range as Create: 5 passes and 6 fails.
                RuleFor(_ => _.rate).InclusiveBetween(0, 5);
                RuleFor(_ => _.text).NotEmpty();
            }
        }
    }
}
