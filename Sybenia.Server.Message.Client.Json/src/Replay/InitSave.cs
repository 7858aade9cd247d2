/*
 * Describes the request that starts saving a broadcast as a replay, identified by broadcastId. On
 * success the saved replay is returned; on error, codes cover guest users, ownership and broadcast
 * state.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class InitSave : ClientRequest
    {
        public string cmd = "Replay.initSave";

        public string broadcastId; // UUID (36)

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.initSaveOk";
            /// <summary>
            /// Qualified as Payload.Broadcast.Replay because the bare name Replay would resolve to
            /// the enclosing Replay namespace, not the type.
            /// </summary>
            public Payload.Broadcast.Replay replay;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.initSaveError";

            /// <summary>
            /// Explicit values are numbered independently of other requests: GuestAuth is 1 here
            /// but 4 in DeleteComment.
            /// </summary>
            public enum Errors
            {
                GuestAuth = 1,
                BroadcastNotExist = 2,
                OwnerMismatch = 3,
                NotStarted = 4,
                IsLive = 5,
                ReplaySavingAlreadyInitiated = 6
            }
        }

        private sealed class Validator : AbstractRequestValidator<InitSave>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.initSave");
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
