using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.Replay;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    /// <summary>
    /// Cursor-paged explore feed. The next page is requested by passing the id of the last item
    /// from the previous reply.
    /// </summary>
    public sealed class GetExploreList : ClientRequest
    {
        public string cmd = "Replay.getExploreList";

        /// <summary>
        /// Leave this empty for the first page; an id that no longer resolves yields
        /// PreviousReplayNotFound.
        /// </summary>
        public string previousItemId; // id, предыдущего трансляции в предыдущем ответе getExploreList (36)
        public int count; // количество лайвов в текущем запросе
        public bool withProfiles;
        public bool withTotalCount; // в ответ включать или нет общее количество элементов

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getExploreListOk";

            /// <summary>
            /// These fields echo the request parameters, so a client can match a reply to the page
            /// it asked for.
            /// </summary>
            public string previousItemId; // id, предыдущего трансляции в предыдущем ответе getExploreList (36)
            public int count; // количество лайвов в текущем запросе
            public bool withProfiles;
            public bool withTotalCount; // в ответ включать или нет общее количество элементов

            public UserRelatedReplayInfo[] replays; // список трансляции
            public Profile[] profiles; // список профайлов, ассоциированных с _replays_
            public int? totalCount; // общее количество элементов в выдаче
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getExploreListError";

            public enum Errors
            {
                PreviousReplayNotFound = 1
            }
        }

        private sealed class Validator : AbstractRequestValidator<GetExploreList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getExploreList");
                // Only count is checked; there is no offset here because paging goes through
                // previousItemId.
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
