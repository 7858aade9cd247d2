/*
 * Defines the request for creating a player video, with its replies. Validate checks the command
 * string and requires name, category, video URL and poster URL to be non-null. OnSuccess returns
 * the created video, and OnError gives a numbered code.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public sealed class Create : ClientRequest
    {
        public string cmd = "PlayerVideo.create";

        public string name;
        /// <summary>
        /// No rule covers description, commentingDisabled or PromotedProducts, so they may be left
        /// unset. In that case commentingDisabled is false.
        /// </summary>
        public string description;
        public string videoUrl;
        public string posterUrl;
        public string category;
        public bool commentingDisabled;
        public PromotedProductData[] PromotedProducts;

        private class Validator : AbstractRequestValidator<Create>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd        ).Equal("PlayerVideo.create");
                // NotNull accepts an empty string, so a name of "" passes.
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
            public string cmd = "PlayerVideo.createOk";

            public Video video;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.createError";

            public enum Errors
            {
                /// <summary>
                /// The explicit values fix each code's number. CreateV1 gives its shared codes
                /// different numbers.
                /// </summary>
                PlayerVideoNotFound     = 1,
                GuestAuth               = 2,
                EmptyField              = 3,
                InvalidVideoFile        = 4,
            }
        }
    }
}
