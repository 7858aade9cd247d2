/*
 * Describes a paged request for replays ordered by recent views, with optional owner profiles and
 * total count, and a validator that checks the command name and the paging window.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public class ListByRecentViews : ClientRequest
    {
        public string cmd = "Replay.listByRecentViews";

        public int startFrom; // количество трансляций от начала каталога
        // Ограничения Количество трансляций в выборке
        public int count;

        public bool withProfiles;
        public bool withTotalCount; // в ответ включать или нет общее количество элементов

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.listByRecentViewsOk";

            public UserRelatedReplayInfo[] replays; // трансляции
            public Profile[] profiles; // список профайлов, ассоциированных с _replays_
            /// <summary>
            /// Nullable so the reply can omit the total, which the request's withTotalCount flag
            /// controls.
            /// </summary>
            public int? totalCount; // общее количество элементов в выдаче
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.listByRecentViewsError";

            public enum Errors
            {
                /// <summary>
                /// The only error code this request defines; validation failures come back from
                /// Validate() instead.
                /// </summary>
                EmptyFields = 1
            }
        }

        private sealed class Validator : AbstractRequestValidator<ListByRecentViews>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.listByRecentViews");
                // Example: startFrom 40 and count 20 pass and ask for items 41 to 60; count 0 or
                // startFrom -5 produces a failure.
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
