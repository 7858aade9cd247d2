/*
 * Defines the JSON request that pages through a product's reviews by offset, with sorting, an
 * optional total count and optional author profiles. Validate checks, through one shared
 * validator, the command name, a positive productId, a non-negative startFrom, a positive count
 * and that both sort fields are set.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.listForProduct */
    public sealed class ListForProduct : ClientRequest
    {
        private static readonly ListForProduct.Validator SelfValidator = new ListForProduct.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review[] reviews;
            public Payload.Player.Profile[] profiles;
            /// <summary>
            /// Nullable, so the reply can leave out the total.
            /// </summary>
            public int? totalCount;
            public string cmd = "ShopReview.listForProductOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                EmptyFields = 1
            }
            
            public string cmd = "ShopReview.listForProductError";
        }
        public string cmd = "ShopReview.listForProduct";
        public int productId;
        public Payload.Shop.Product.ReviewSortBy sortBy;
        public Payload.SortOrder sortOrder;
        /// <summary>
        /// Offset into the sorted list: 0 is the first item and is allowed.
        /// </summary>
        public int startFrom;
        public int count;
        public bool withTotalCount;
        public bool withProfiles;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<ListForProduct>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.listForProduct");
                RuleFor(_ => _.productId).GreaterThan(0);
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count).GreaterThan(0);
                // For an enum, NotEmpty rejects the default value, so an unset sortBy or sortOrder
                // fails.
                RuleFor(_ => _.sortBy).NotEmpty();
                RuleFor(_ => _.sortOrder).NotEmpty();
            }
        }
    }
}
