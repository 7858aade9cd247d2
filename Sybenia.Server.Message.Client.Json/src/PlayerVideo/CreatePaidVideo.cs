/*
 * Defines the request for creating a priced player video, with its replies. It carries the fields
 * of Create plus a price and a list of related photos. Validate requires non-null name, category,
 * video URL and poster URL, and a price above zero. OnSuccess echoes the related photos beside the
 * VideoV1 payload.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public sealed class CreatePaidVideo : ClientRequest
    {
        public string cmd = "PlayerVideo.createPaidVideo";

        public string name;
        public string description;
        public string videoUrl;
        public string posterUrl;
        public string category;
        public bool commentingDisabled;
        /// <summary>
        /// An integer price. The validator rejects 0 and negative values, so 1 is the lowest
        /// accepted price.
        /// </summary>
        public int price;
        public PromotedProductData[] PromotedProducts;
        /// <summary>
        /// No rule applies, so a null array passes validation.
        /// </summary>
        public string[] relatedPhotos;

        private class Validator : AbstractRequestValidator<CreatePaidVideo>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd        ).Equal("PlayerVideo.createPaidVideo");
                RuleFor(_ => _.name       ).NotNull();
                RuleFor(_ => _.category   ).NotNull();
                RuleFor(_ => _.videoUrl   ).NotNull();
                RuleFor(_ => _.posterUrl  ).NotNull();
                // GreaterThan(0) is strict: a price of 0 fails with one error, and a price of 1
                // passes.
                RuleFor(_ => _.price      ).GreaterThan(0);
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideo.createPaidVideoOk";
            /// <summary>
            /// Capitalized, unlike the video field in the Create and CreateV1 replies. A serializer
            /// that keeps field names writes it as Video.
            /// </summary>
            public VideoV1 Video;
            public string[] relatedPhotos;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.createPaidVideoError";

            public enum Errors
            {
                PlayerVideoNotFound     = 1,
                GuestAuth               = 2,
                /// <summary>
                /// The numbers here belong to this command only. DurationOutOfRange is 5 here but 4
                /// in CreateV1.
                /// </summary>
                RequestData             = 3,
                PriceNotValid           = 4,
                DurationOutOfRange      = 5,
            }
        }
    }
}
