/*
 * Defines the Banner.unsubscribe client request, keyed by bannerId, and its replies:
 * "Banner.unsubscribeOk" with the BannerInfo, or "Banner.unsubscribeError". Validate uses a shared
 * static validator that requires the exact cmd and a bannerId that is neither null nor empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;

namespace Sybenia.Server.Message.Client.Json.Current.Banner
{
    public sealed class Unsubscribe : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<Unsubscribe>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Banner.unsubscribe");
                RuleFor(_ => _.bannerId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Banner.unsubscribeOk";
            public BannerInfo banner;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Error code 1 reports that the banner was already unsubscribed.
                /// </summary>
                AlreadyUnSubscribed = 1
            }

            public string cmd = "Banner.unsubscribeError";
        }

        public string cmd = "Banner.unsubscribe";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public string bannerId;
        private static readonly Validator SelfValidator = new Validator();
    }
}
