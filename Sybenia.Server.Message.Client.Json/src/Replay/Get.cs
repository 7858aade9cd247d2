/*
 * Defines the request that fetches a single replay by id, optionally with its owner's profile,
 * plus the reply shapes and a validator that requires the command name and a non-empty id.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class Get : ClientRequest
    {
        public string cmd = "Replay.get";

        public string id; // UUID (36)
        public bool withProfile; // в ответе нужно вернуть профайл игрока

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getOk";
            public UserRelatedReplayInfo replay;
            /// <summary>
            /// Paired with the request's withProfile flag.
            /// </summary>
            public Profile profile; // информация о владельце трансляции
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getError";

            public enum Errors
            {
                GuestAuth = 1,
                ReplayNotFound = 2
            }
        }

        private sealed class Validator : AbstractRequestValidator<Get>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.get");
                // FluentValidation's NotEmpty on a string rejects null, "" and whitespace-only
                // values, so any of those yields a failed result.
                RuleFor(_ => _.id).NotEmpty();
            }
        }

        /// <summary>
        /// One validator instance serves every Get; Validate() below simply runs it against the
        /// current object.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
