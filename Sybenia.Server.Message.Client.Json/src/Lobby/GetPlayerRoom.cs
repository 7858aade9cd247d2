/*
 * Defines the request for the room of one player. It has an error reply with a single numbered
 * reason and a success reply carrying the room with its profile. Validate applies the shared
 * validator.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public sealed class GetPlayerRoom : ClientRequest
    {
        public string cmd = "Lobby.getPlayerRoom";
        public string playerId;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() => SelfValidator.Validate(this);

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.getPlayerRoomError";

            public enum Errors : int
            {
                BroadcastNotExists = 1
            }
        }
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.getPlayerRoomOk";
            public RoomWithProfile room;
        }

        private sealed class Validator : AbstractRequestValidator<GetPlayerRoom>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.getPlayerRoom");
                // A null, empty or whitespace-only playerId fails. Nothing beyond that is checked.
                RuleFor(_ => _.playerId).NotEmpty();
            }
        }
    }
}
