/*
 * Defines the explore-list lobby request, its error and success replies, and its validation.
 * Validate passes the request to one validator built once for the type.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public sealed class GetExploreList : ClientRequest
    {
        /* === value === */
        public string pattern;
        /// <summary>
        /// Nullable, so a request can leave this unset, which is distinct from true or false.
        /// </summary>
        public bool? isPromoted;
        public int startFrom;
        public int count;
        public string cmd = "Lobby.getExploreList";

        /* === method === */
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate() => SelfValidator.Validate(this);

        /* === pair === */
        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.getExploreListError";
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.getExploreListOk";

            public string filter;
            public Payload.Lobby.RoomWithProfile[] rooms;
        }

        /* === class only === */
        private sealed class Validator : AbstractRequestValidator<GetExploreList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.getExploreList");
                // Only cmd and count are checked. A count of 0 or below fails, while pattern,
                // isPromoted and startFrom are not checked by these rules.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
