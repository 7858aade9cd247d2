/*
 * Defines the paged room search request, its error and success replies, and its validation. The
 * success reply carries back the paging values and the search text along with the matching rooms.
 * Those rooms are typed as plain rooms, not rooms with profiles.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public sealed class RoomSearchList : ClientRequest
    {
        /* === value === */

        public string cmd = "Lobby.roomSearchList";

        public int startFrom;
        public int count;
        public string search;
        


        /* === method === */
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        /* === pair === */
        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.roomSearchListError";

            public enum Errors : int
            {
                SearchFieldError   = 1
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.roomSearchListOk";

            public int startFrom;
            public int count;
            public string search;
            public Payload.Lobby.Room[] rooms;
        }


        /* === class only === */
        private sealed class Validator : AbstractRequestValidator<RoomSearchList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.roomSearchList");
                // The paging rules match FilteredList. startFrom 0 with count 1 is the smallest
                // valid page, and count 0 fails.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count).GreaterThan(0);
                // The search text must be 1 to 30 characters, so an empty string fails.
                // FluentValidation's length rule lets a null value pass.
                RuleFor(_ => _.search).Length(1, 30);
            }
        }
    }
}
