/*
 * Defines the JSON request that removes a like from a review, returning the updated review on
 * success. Validate runs a shared validator over the command name and a non-blank reviewId.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.unlike */
    public sealed class Unlike : ClientRequest
    {
        /// <summary>
        /// One instance serves every Unlike.
        /// </summary>
        private static readonly Unlike.Validator SelfValidator = new Unlike.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review review;
            public string cmd = "ShopReview.unlikeOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                ReviewNotExists = 2,
                EmptyFields = 3
            }
            
            public string cmd = "ShopReview.unlikeError";
        }
        /// <summary>
        /// The initializer and the validator's Equal check use the same literal; changing one
        /// without the other makes every request fail.
        /// </summary>
        public string cmd = "ShopReview.unlike";
        public string reviewId;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<Unlike>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.unlike");
                // Null, empty and whitespace ids fail.
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }
    }
}
