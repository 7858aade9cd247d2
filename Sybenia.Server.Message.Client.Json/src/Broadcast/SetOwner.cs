/*
 * Defines the Broadcast.setOwner client request, which implements IRoomOnly. Its success reply
 * carries a BasicStat, and its error reply carries codes 1 to 6. The request can also carry a new
 * stream endpoint. The shared static validator requires the exact cmd. It checks streamEndpoint
 * only when updateStreamEndpoint is set.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    public class SetOwner : ClientRequest, IRoomOnly
    {
        private sealed class Validator : AbstractRequestValidator<SetOwner>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Broadcast.setOwner");
                // With updateStreamEndpoint true, an empty or null streamEndpoint fails. With it
                // false, streamEndpoint is ignored, so any value passes.
                When(_ => _.updateStreamEndpoint, () => {
                    RuleFor(_ => _.streamEndpoint).NotEmpty();
                });
            }
        }

        public class OnSuccess : ServerResponse
        {
            public string cmd = "Broadcast.setOwnerOk";
            public BasicStat stat;
        }

        public class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                NotInRoom = 1,
                NotOwner = 2,
                NotCreatorSession = 3,
                HasOtherBroadcast = 4,
                GuestAuth = 5,
                NoActiveBroadcast = 6
            }

            public string cmd = "Broadcast.setOwnerError";
        }

        public string cmd = "Broadcast.setOwner";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public bool updateStreamEndpoint;
        public string streamEndpoint;
        private static readonly Validator SelfValidator = new Validator();
    }
}
