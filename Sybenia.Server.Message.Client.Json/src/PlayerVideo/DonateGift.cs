/*
 * Defines the request for donating gifts to a player video, with its replies. Validate checks the
 * command string and that the gift id and the video id are non-empty. OnSuccess returns the count,
 * the purse, the coins subtracted and a comment view. OnError can also carry the purse.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public class DonateGift : ClientRequest, IRoomOnly
    {
        public string cmd = "PlayerVideo.donateGift";

        public string giftId;
        public string playerVideoId;
        /// <summary>
        /// Defaults to 1 when unset. The validator has no rule for it, so a count of 0 or a
        /// negative count passes validation.
        /// </summary>
        public int giftCount = 1;

        private class Validator : AbstractRequestValidator<DonateGift>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd           ).Equal("PlayerVideo.donateGift");
                RuleFor(_ => _.giftId        ).NotEmpty();
                RuleFor(_ => _.playerVideoId ).NotEmpty();
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        /// <summary>
        /// Not sealed, unlike the reply types of the other commands here.
        /// </summary>
        public class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideo.donateGiftOk";

            public int giftCount;
            public Purse purse;
            public Coins subtractedCoins;
            public CommentViewInfo commentViewInfo;
        }

        public class OnError : ServerErrorResponse
        {
            /// <summary>
            /// Lets an error reply carry purse data alongside its error code.
            /// </summary>
            public Purse purse;

            public string cmd = "PlayerVideo.donateGiftError";

            public enum Errors
            {
                GiftNotExists     = 1,
                GuestAuth         = 2,
                GiftToYourself    = 3,
                NotEnoughCoins    = 4,
                VideoNotFound     = 5,
                /// <summary>
                /// The last member has no trailing comma. The values still run from 1 to 6.
                /// </summary>
                PaidVideo         = 6
            }
        }
    }
}
