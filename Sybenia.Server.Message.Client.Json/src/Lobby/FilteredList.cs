/*
 * Describes the lobby request that asks for a page of rooms matching a filter, the error and
 * success replies paired with it, and the rules a request must pass. Validate hands the request to
 * one validator built once for the type, which checks the command name and the paging values.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public sealed class FilteredList : ClientRequest
    {
        /* === value === */

        public string cmd = "Lobby.filteredList";

        public string filter;
        public int startFrom;
        public int count;
        public bool withTotalCount;


        /* === method === */
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        /* === pair === */
        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.filteredListError";
        }
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.filteredListOk";

            public string filter;
            public int startFrom;
            public int count;
            public RoomWithProfile[] rooms;
            public int? totalCount;
        }

        /* === class only === */
        private sealed class Validator : AbstractRequestValidator<FilteredList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.filteredList");
                // startFrom is a zero-based offset, so 0 passes and -1 fails. count must be at
                // least 1, so a request for zero rooms is rejected.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
