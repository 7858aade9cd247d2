/*
 * Defines the Banner.subscribe client request, keyed by bannerId, with a success reply that
 * returns the BannerInfo under "Banner.subscribeOk" and an error reply under
 * "Banner.subscribeError". Validate runs a shared static validator. That validator requires the
 * exact cmd and a bannerId that is neither null nor empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;

namespace Sybenia.Server.Message.Client.Json.Current.Banner
{
    public sealed class Subscribe : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<Subscribe>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Banner.subscribe");
                RuleFor(_ => _.bannerId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Banner.subscribeOk";
            public BannerInfo banner;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Error code 1 reports that the banner was already subscribed.
                /// </summary>
                AlreadySubscribed = 1
            }

            public string cmd = "Banner.subscribeError";
        }

        public string cmd = "Banner.subscribe";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public string bannerId;
        private static readonly Validator SelfValidator = new Validator();
    }
}
