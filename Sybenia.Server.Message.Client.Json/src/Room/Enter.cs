/*
 * Describes the request to enter a room by roomId, along with its replies. The success reply
 * carries streamEndpoint, the Broadcast and two flags about the room owner. The error reply also
 * carries a Broadcast, so a client refused with a code such as AlreadyClosed can still receive
 * one. Validate runs the shared static Validator.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Room
{
    public sealed class Enter : ClientRequest, IRoomOnly
    {
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Room.enter";
        public string roomId;
        
        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Enter>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Room.enter");

                // NotEmpty rejects room ids that are null, empty or whitespace only.
                RuleFor(_ => _.roomId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Room.enterOk";
            public string streamEndpoint;
            public Payload.Broadcast.Broadcast broadcast;
            public bool isOwnerFollowed;
            public bool isChatBlockedByOwner;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                AlreadyClosed = 1,
                NotFound = 2,
                AlreadyInRoom = 3
            }

            public string cmd = "Room.enterError";
            /// <summary>
            /// Present on the error reply as well as on OnSuccess.
            /// </summary>
            public Payload.Broadcast.Broadcast broadcast;
        }
    }
}
