/*
 * Defines a paged text search over replays, with its replies. Validate uses a shared static
 * validator that checks the command string, a non-blank pattern, a non-negative startFrom and a
 * positive count. OnSuccess returns UserRelatedReplayInfo entries, Profile entries and a nullable
 * totalCount.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Replay;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class Search : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "Replay.search";
        public string pattern;
        public int startFrom;
        public int count;
        /// <summary>
        /// The Payload.Replay prefix pins this field to the SortBy type in that namespace.
        /// </summary>
        public Payload.Replay.SortBy sortBy;
        public SortOrder sortOrder;
        public bool withTotalCount;
        public bool withProfiles;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Search>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.search");
                // Whitespace-only patterns are rejected, along with null and empty ones.
                RuleFor(_ => _.pattern).NotEmpty();
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // A count of 0 fails and 1 passes, while startFrom 0 passes the rule above.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.searchOk";
            public UserRelatedReplayInfo[] replays;
            public Profile[] profiles;
            public int? totalCount;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// This is the only listed reason, with value 1.
                /// </summary>
                EmptyFields = 1
            }

            public string cmd = "Replay.searchError";
        }
    }
}
