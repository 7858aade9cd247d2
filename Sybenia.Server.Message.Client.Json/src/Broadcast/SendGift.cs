/*
 * Defines the Broadcast.sendGift client request, which names one gift by giftId and implements
 * IRoomOnly. Both the success and the error reply carry a GiftStack array named currentGifts. The
 * error codes run from 1 to 5. Validate runs a shared static validator. It requires cmd to equal
 * "Broadcast.sendGift" and giftId to be neither null nor empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    public class SendGift : ClientRequest, IRoomOnly
    {
        public class OnSuccess : ServerResponse
        {
            public string cmd = "Broadcast.sendGiftOk";
            public GiftStack[] currentGifts;
        }

        public class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                HaveNoSuchGift = 1,
                NotInBroadcast = 2,
                BroadcastIsEnded = 3,
                GuestAuth = 4,
                GiftToYourself = 5
            }

            public string cmd = "Broadcast.sendGiftError";
            /// <summary>
            /// The error reply also carries currentGifts, so a failed send can still return the
            /// gift stacks.
            /// </summary>
            public GiftStack[] currentGifts;
        }

        public string cmd = "Broadcast.sendGift";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public string giftId;
        /// <summary>
        /// Declared above the nested Validator class; static field order does not matter here
        /// because the class is resolved at compile time.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        private sealed class Validator : AbstractRequestValidator<SendGift>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Broadcast.sendGift");
                RuleFor(_ => _.giftId).NotEmpty();
            }
        }
    }
}
