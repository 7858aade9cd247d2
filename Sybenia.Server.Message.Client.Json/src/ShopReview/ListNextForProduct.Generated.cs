/*
 * Defines the JSON request that reads a product's reviews relative to an anchor review in a chosen
 * time direction, optionally with profiles. Validate checks the command name, a non-zero productId
 * and a positive count through a shared validator.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.listNextForProduct */
    public sealed class ListNextForProduct : ClientRequest
    {
        private static readonly ListNextForProduct.Validator SelfValidator = new ListNextForProduct.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review[] reviews;
            public Payload.Player.Profile[] profiles;
            public string cmd = "ShopReview.listNextForProductOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReviewNotExists = 1
            }
            
            public string cmd = "ShopReview.listNextForProductError";
        }
        public string cmd = "ShopReview.listNextForProduct";
        public int productId;
        /// <summary>
        /// Neither this field nor direction has a rule, so a null anchor and the enum's default
        /// both pass.
        /// </summary>
        public string anchorReviewId;
        public Payload.TimeDirection direction;
        public int count;
        public bool withProfiles;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<ListNextForProduct>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.listNextForProduct");
                // NotEmpty on an int rejects only 0, so -1 passes here, whereas the GreaterThan(0)
                // check in ListForProduct rejects it.
                RuleFor(_ => _.productId).NotEmpty();
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
