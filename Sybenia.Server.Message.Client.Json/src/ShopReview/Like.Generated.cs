/*
 * Defines the JSON request that likes a review, with a success reply that returns the review.
 * Validate checks the command name and a non-blank reviewId through one shared validator.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.ShopReview
{
    /* ShopReview.like */
    public sealed class Like : ClientRequest
    {
        /// <summary>
        /// Shared by every Like instance.
        /// </summary>
        private static readonly Like.Validator SelfValidator = new Like.Validator();
        
        public sealed class OnSuccess : ServerResponse
        {
            public Payload.Shop.Product.Review review;
            public string cmd = "ShopReview.likeOk";
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Same three codes and values as Unlike's error enum.
                /// </summary>
                GuestAuth = 1,
                ReviewNotExists = 2,
                EmptyFields = 3
            }
            
            public string cmd = "ShopReview.likeError";
        }
        public string cmd = "ShopReview.like";
        public string reviewId;
        
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        
        private sealed class Validator : AbstractRequestValidator<Like>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("ShopReview.like");
                // Null, empty and whitespace ids fail.
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }
    }
}
