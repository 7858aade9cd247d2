/*
 * Defines the request for counts of players and broadcasts matching a search string. It also
 * defines the paired replies and the validation of the command name and the search length.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public sealed class GetSearchCount : ClientRequest
    {
        /* === value === */

        public string cmd = "Lobby.getSearchCount";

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
            public string cmd = "Lobby.getSearchCountError";

            public enum Errors : int
            {
                SearchFieldError   = 1
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.getSearchCountOk";

            public int player_count;
            public int broadcast_count;

            public string search;
        }


        /* === class only === */
        private sealed class Validator : AbstractRequestValidator<GetSearchCount>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.getSearchCount");
               
                // Length(1, 30) counts characters. "a" and a 30-character string pass, while an
                // empty string or 31 characters fail. FluentValidation's length rule lets a null
                // value pass.
                RuleFor(_ => _.search).Length(1, 30);
            }
        }
    }
}
