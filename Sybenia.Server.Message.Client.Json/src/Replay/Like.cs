/*
 * Defines the request to like one replay by id, along with its error codes and validator. The
 * reply carries the replay's VideoStat from the PlayerVideo payload.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class Like : ClientRequest
    {
        public string cmd = "Replay.like";

        public string replayId; // UUID (36)

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.likeOk";
            public VideoStat replayStat;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.likeError";

            public enum Errors
            {
                GuestAuth = 1,
                ReplayNotFound = 2
            }
        }

        /// <summary>
        /// Private, so callers reach these rules only through Validate(); each call checks cmd and
        /// that replayId is not null, empty or whitespace.
        /// </summary>
        private sealed class Validator : AbstractRequestValidator<Like>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.like");
                RuleFor(_ => _.replayId).NotEmpty();
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
