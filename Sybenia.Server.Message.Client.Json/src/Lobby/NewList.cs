/*
 * Describes the Lobby.roomNewList request for a page of new rooms, with its error reply and its
 * success reply holding startFrom, count and a Room array. Validate runs a single shared static
 * validator over the command string and the two paging values.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    /// <summary>
    /// Paged list of newly opened rooms. The command name differs from the class name.
    /// </summary>
    public sealed class NewList : ClientRequest
    {
        /// <summary>
        /// The validator compares against this exact text, so a request sent as Lobby.newList
        /// fails.
        /// </summary>
        public string cmd = "Lobby.roomNewList";

        public int startFrom;
        public int count;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.roomNewListError";
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.roomNewListOk";

            public int startFrom;
            public int count;
            public Payload.Lobby.Room[] rooms;
        }

        private sealed class Validator : AbstractRequestValidator<NewList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.roomNewList");
                // Offsets below 0 are rejected, and 0 itself is allowed.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // A page needs at least one item. startFrom 5 with count 0 fails on this rule
                // alone.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
