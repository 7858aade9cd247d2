/*
 * Defines the BannerListV2 client request, whose success reply carries a BannerV2 array under
 * "Banner.listOkV2", and its error reply "Banner.listErrorV2". The request carries an area filter,
 * a guest flag and a placement. Validate checks only that cmd equals "Banner.listV2".
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;

namespace Sybenia.Server.Message.Client.Json.Current.Banner
{
    public sealed class BannerListV2 : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<BannerListV2>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Banner.listV2");
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Banner.listOkV2";
            public BannerV2[] banners;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Banner.listErrorV2";
        }

        public string cmd = "Banner.listV2";
        /// <summary>
        /// Starts as AreaFilter.Empty and isGuest starts as true, so an object built without these
        /// values has a filter and counts as a guest.
        /// </summary>
        public AreaFilter areaFilter = AreaFilter.Empty;
        public bool isGuest = true;
        /// <summary>
        /// placement has no rule, so its default value is accepted.
        /// </summary>
        public BannerPlacement placement;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private static readonly Validator SelfValidator = new Validator();
    }
}
