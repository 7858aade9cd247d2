/*
 * Defines the versioned request for creating a video, with its replies. It carries the same fields
 * as Create plus related photos, and its reply uses the VideoV1 payload. Validation checks the
 * command string and requires non-null name, category, video URL and poster URL.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public sealed class CreateV1 : ClientRequest
    {
        /// <summary>
        /// This must match the string the validator compares against. Changing one without the
        /// other makes every request fail validation.
        /// </summary>
        public string cmd = "PlayerVideo.createV1";

        public string name;
        public string description;
        public string videoUrl;
        public string posterUrl;
        public string category;
        public bool commentingDisabled;
        public PromotedProductData[] PromotedProducts;
        /// <summary>
        /// No rule applies, so a null or empty array passes.
        /// </summary>
        public string[] relatedPhotos;


        private class Validator : AbstractRequestValidator<CreateV1>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd        ).Equal("PlayerVideo.createV1");
                RuleFor(_ => _.name       ).NotNull();
                RuleFor(_ => _.category   ).NotNull();
                RuleFor(_ => _.videoUrl   ).NotNull();
                RuleFor(_ => _.posterUrl  ).NotNull();
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            /// <summary>
            /// Here the suffix comes after "Ok", unlike in the request's command name, so clients
            /// must match this exact string.
            /// </summary>
            public string cmd = "PlayerVideo.createOkV1";

            public VideoV1 video;
            public string[] relatedPhotos;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.createErrorV1";

            public enum Errors
            {
                /// <summary>
                /// GuestAuth is 1 here but 2 in Create, so codes cannot be compared across
                /// commands.
                /// </summary>
                GuestAuth               = 1,
                EmptyField              = 2,
                InvalidVideoFile        = 3,
                DurationOutOfRange      = 4,
            }
        }
    }
}
