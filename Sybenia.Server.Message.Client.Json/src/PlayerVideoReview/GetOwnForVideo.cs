/*
 * Defines the request that asks for a Review by playerVideoId, with its replies. Validate
 * delegates to a shared static validator that checks the command string and a non-blank
 * playerVideoId, and OnSuccess carries a single Review.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class GetOwnForVideo : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.getOwnForVideo";
        public string playerVideoId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<GetOwnForVideo>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.getOwnForVideo");
                RuleFor(_ => _.playerVideoId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.getOwnForVideoOk";
            public Review review;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Unlike the sibling error enums, this one names GuestError rather than GuestAuth;
                /// the values run from 1 to 3.
                /// </summary>
                GuestError = 1,
                ProductNotFound,
                ReviewNotExists
            }

            public string cmd = "PlayerVideoReview.getOwnForVideoError";
        }
    }
}
