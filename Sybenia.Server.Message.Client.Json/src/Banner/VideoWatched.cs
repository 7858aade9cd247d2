/*
 * Defines the VideoWatched client request, keyed by bannerId, with a success reply that returns
 * the BannerInfo under "Banner.videoWatchedOk" and an error reply under
 * "Banner.videoWatchedError". The shared static validator requires cmd to equal
 * "Banner.videoWatched" and bannerId to be neither null nor empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;

namespace Sybenia.Server.Message.Client.Json.Current.Banner
{
    public sealed class VideoWatched : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<VideoWatched>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Banner.videoWatched");
                RuleFor(_ => _.bannerId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Banner.videoWatchedOk";
            public BannerInfo banner;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Banner.videoWatchedError";
        }

        public string cmd = "Banner.videoWatched";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public string bannerId;
        private static readonly Validator SelfValidator = new Validator();
    }
}
