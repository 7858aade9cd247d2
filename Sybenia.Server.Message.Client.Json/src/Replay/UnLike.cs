/*
 * Defines the request that removes a like from a replay, with its replies. Validate delegates to a
 * shared static validator that requires the exact command string and a non-blank replayId, and
 * OnSuccess returns the replay's statistics as a VideoStat.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class UnLike : ClientRequest
    {
        /// <summary>
        /// One validator instance serves every request of this type.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "Replay.unLike";
        public string replayId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<UnLike>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.unLike");
                // NotEmpty fails null, empty and whitespace-only ids.
                RuleFor(_ => _.replayId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.unLikeOk";
            public VideoStat replayStat;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// GuestAuth is 1 and ReplayNotFound is 2.
                /// </summary>
                GuestAuth = 1,
                ReplayNotFound
            }

            public string cmd = "Replay.unLikeError";
        }
    }
}
