/*
 * Describes a paged request for the replays of one owner. startFrom and count pick a window,
 * withTotalCount asks for an overall total, and the error reply echoes the owner id. The validator
 * enforces the paging bounds.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class ForUser : ClientRequest
    {
        public string cmd = "Replay.getForUser";

        public string ownerId; // UUID broadcast owner id (36)
        public int startFrom; // количество трансляций от начала каталога

        // Ограничения Количество трансляций в выборке
        public int count;

        public bool withTotalCount; // в ответ включать или нет общее количество элементов

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getForUserOk";

            public UserRelatedReplayInfo[] replays; // трансляции
            /// <summary>
            /// Nullable so the total can be absent from the reply, in line with the withTotalCount
            /// flag.
            /// </summary>
            public int? totalCount; // общее количество элементов в выдаче
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getForUserError";

            /// <summary>
            /// The error reply carries the requested ownerId back alongside its code.
            /// </summary>
            public string ownerId; // UUID broadcast owner id (36)

            public enum Errors
            {
                EmptyFieldPlayerId = 1
            }
        }

        private sealed class Validator : AbstractRequestValidator<ForUser>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getForUser");
                // Example: startFrom 0 with count 20 passes; startFrom -1 fails here, and count 0
                // fails on the next rule.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
