/*
 * Defines the request that creates a review for a player video, with its replies. Validate
 * delegates to a shared static validator that requires the exact command string, a non-blank
 * playerVideoId and text, and a rate from 0 to 5, and OnSuccess returns a Review.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class Create : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.create";
        public string playerVideoId;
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
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.create");
                RuleFor(_ => _.playerVideoId).NotEmpty();
                // The bounds are inclusive, so 0 and 5 pass while -1 and 6 fail; a rate that is
                // never assigned stays 0 and so passes.
                RuleFor(_ => _.rate).InclusiveBetween(0, 5);
                RuleFor(_ => _.text).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.createOk";
            public Review review;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Values start at 1, so GuestAuth is 1 and AlreadyCreated is 4.
                /// </summary>
                GuestAuth = 1,
                VideoNotFound,
                EmptyFields,
                AlreadyCreated
            }

            public string cmd = "PlayerVideoReview.createError";
        }
    }
}
