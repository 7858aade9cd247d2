/*
 * Describes the Lobby.getRoom request, which asks for one room by its roomId, together with its
 * error reply and its success reply carrying a single Room payload. Validate hands the object to
 * one shared validator, which checks both the command string and the id.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    /// <summary>
    /// Single room by id. Unlike GetPlayerRoom, the reply has no profile.
    /// </summary>
    public sealed class GetRoom : ClientRequest
    {
        /// <summary>
        /// The validator accepts only this exact string, so a request whose cmd was changed fails
        /// validation.
        /// </summary>
        public string cmd = "Lobby.getRoom";

        public string roomId;

        /// <summary>
        /// Built once for the type and shared by every call to Validate.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.getRoomError";

            public enum Errors : int
            {
                BroadcastNotExists = 1
            }
        }
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.getRoomOk";
            public Payload.Lobby.Room room;
        }

        private sealed class Validator : AbstractRequestValidator<GetRoom>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.getRoom");
                // NotEmpty rejects null, empty and whitespace-only ids.
                RuleFor(_ => _.roomId).NotEmpty();
            }
        }
    }
}
