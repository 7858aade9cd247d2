/*
 * Defines the JSON request that fetches the caller's own review for a product, returning the
 * review on success. Validate checks the command name and a positive productId through a shared
 * validator.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.getOwnForProduct */
    public sealed class GetOwnForProduct : ClientRequest
    {
        private static readonly GetOwnForProduct.Validator SelfValidator = new GetOwnForProduct.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review review;
            public string cmd = "ShopReview.getOwnForProductOk";
        }
        
        /// <summary>
        /// Unlike the other error replies here, this one declares no Errors enum.
        /// </summary>
        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "ShopReview.getOwnForProductError";
        }
        public string cmd = "ShopReview.getOwnForProduct";
        public int productId;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<GetOwnForProduct>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.getOwnForProduct");
                // 0 and negatives fail, so a request that leaves out the id is rejected.
                RuleFor(_ => _.productId).GreaterThan(0);
            }
        }
    }
}
