/*
 * Defines the request for paging through a video's reviews from an anchor review in a given time
 * direction, with its replies. Validate requires the command string, a non-empty video id and a
 * count above zero. The reply carries arrays of reviews and profiles.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class ListNextForVideo : ClientRequest
    {
        public string cmd = "PlayerVideoReview.listNextForVideo";

        public string videoId;
        /// <summary>
        /// No rule covers it, so a null anchor passes validation.
        /// </summary>
        public string anchorReviewId;

        /// <summary>
        /// Not validated. When unset, it holds the enum's zero value.
        /// </summary>
        public TimeDirection direction;
        public int count;
        public bool withProfiles;

        private class Validator : AbstractRequestValidator<ListNextForVideo>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd          ).Equal("PlayerVideoReview.listNextForVideo");
                RuleFor(_ => _.videoId      ).NotEmpty();
                // Rejects 0 and negative counts. A request that omits count keeps the default 0
                // and fails.
                RuleFor(_ => _.count        ).GreaterThan(0);

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.listNextForVideoOk";

            public Review[] reviews;
            public Profile[] profiles;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideoReview.listNextForVideoError";

            public enum Errors
            {
                /// <summary>
                /// This is the only named code for this command.
                /// </summary>
                ReviewNotExists = 1,
            }
        }
    }
}
