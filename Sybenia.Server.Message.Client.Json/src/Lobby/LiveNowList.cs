/*
 * Describes the Lobby.liveNowList request for a page of live rooms, with its error reply and its
 * success reply holding startFrom, count and a Room array. Validate passes the request to one
 * shared static validator. That validator checks only the command string and the paging values.
 */
using System;
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    /// <summary>
    /// Paged live rooms, optionally narrowed by category names.
    /// </summary>
    public sealed class LiveNowList : ClientRequest
    {
        public string cmd = "Lobby.liveNowList";

        /// <summary>
        /// Paging window requested by the client; the success reply has matching fields.
        /// </summary>
        public int startFrom;
        public int count;
        public String[] categories;

        /// <summary>
        /// One instance serves every call to Validate.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.liveNowListError";
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.liveNowListOk";

            public int startFrom;
            public int count;
            public Payload.Lobby.Room[] rooms;
        }

        private sealed class Validator : AbstractRequestValidator<LiveNowList>
        {
            public Validator()
            {
                // Only cmd and paging are checked. categories may be null or empty.
                RuleFor(_ => _.cmd).Equal("Lobby.liveNowList");
                // startFrom 0 is the lowest accepted value, and -1 fails.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // count must be at least 1. For example, startFrom 20 with count 10 passes, while
                // count 0 fails whatever startFrom is.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
