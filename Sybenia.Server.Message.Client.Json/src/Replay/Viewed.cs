/*
 * Defines the request that reports a replay as viewed, with its replies. Validate runs a shared
 * static validator that needs the exact command string and a non-blank replayId, and OnSuccess
 * returns a VideoStat.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public class Viewed : ClientRequest
    {
        /// <summary>
        /// The field is static, so the validator is built once and shared by all Validate calls.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "Replay.viewed";
        public string replayId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Viewed>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.viewed");
                // NotEmpty rejects null, empty and whitespace-only replay ids.
                RuleFor(_ => _.replayId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.viewedOk";
            public VideoStat replayStat;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// This is the sole reason, numbered 1.
                /// </summary>
                ReplayNotFound = 1
            }

            public string cmd = "Replay.viewedError";
        }
    }
}
