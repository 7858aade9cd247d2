/*
 * Defines the request for the video of one class inside a masterclass, its numbered error reasons,
 * and a success reply carrying restricted video info. Both ids are required, so Validate fails
 * when either one is null, empty or whitespace.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass;

namespace Sybenia.Server.Message.Client.Json.Current.Masterclass
{
    public class GetClassVideo : ClientRequest
    {
        public string cmd = "Masterclass.getClassVideo";
        public string masterclassId;
        public string classId;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Masterclass.getClassVideoError";

            /// <summary>
            /// The codes run from 1 to 5 with explicit values, so each number stays fixed if
            /// members are moved or added.
            /// </summary>
            public enum Errors : int
            {
                WrongFieldValue = 1,
                GuestAuth = 2,
                MasterclassNotExists = 3,
                ClassNotExists = 4,
                NotPurchased = 5
            }
        }
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Masterclass.getClassVideoOk";
            /// <summary>
            /// The restricted video info type comes from the PlayerVideo payload namespace.
            /// </summary>
            public RestrictedVideoInfo videoInfo;
        }

        private sealed class Validator : AbstractRequestValidator<GetClassVideo>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Masterclass.getClassVideo");

                RuleFor(_ => _.masterclassId).NotEmpty();
                RuleFor(_ => _.classId).NotEmpty();
            }
        }
    }
}
