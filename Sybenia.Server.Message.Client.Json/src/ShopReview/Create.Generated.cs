/*
 * Defines the JSON request that creates a review for a product, with a reply that carries either
 * the new review or an error code. Validate hands the instance to a shared validator that checks
 * the command name, a positive product id, a rate in range and non-blank text.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.create */
    public sealed class Create : ClientRequest
    {
        /// <summary>
        /// One validator is shared by all Create instances.
        /// </summary>
        private static readonly Create.Validator SelfValidator = new Create.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review review;
            public string cmd = "ShopReview.createOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                ProductNotFound = 2,
                EmptyFields = 3,
                AlreadyCreated = 4
            }
            
            public string cmd = "ShopReview.createError";
        }
        public string cmd = "ShopReview.create";
        public int productId;
        public int rate;
        public string text;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<Create>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.create");
                // Rejects 0, so a productId left out of the JSON fails, because the field keeps
                // the int default.
                RuleFor(_ => _.productId).GreaterThan(0);
                // Both ends count: 0 and 5 pass, while 6 or -1 fail.
                RuleFor(_ => _.rate).InclusiveBetween(0, 5);
                // FluentValidation's NotEmpty fails on null, "" and whitespace-only strings.
                RuleFor(_ => _.text).NotEmpty();
            }
        }
    }
}
