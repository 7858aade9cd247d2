/*
 * Defines the BannerList client request with a success reply that carries a BannerInfo array under
 * "Banner.listOk" and an error reply under "Banner.listError". The request has no parameters.
 * Validate only checks that cmd equals "Banner.list".
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;

namespace Sybenia.Server.Message.Client.Json.Current.Banner
{
    public sealed class BannerList : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<BannerList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Banner.list");
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Banner.listOk";
            public BannerInfo[] banners;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Banner.listError";
        }

        public string cmd = "Banner.list";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        /// <summary>
        /// Built once per type and reused by every Validate call, so the rule set is not rebuilt
        /// per request.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
    }
}
