/*
 * Describes a request for a statistic about gifts in a time window of a replay. The window is
 * given as an offset in seconds from the start plus a duration, and the file also holds the reply
 * array and error codes.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class GetGiftsTimedStat : ClientRequest
    {
        public string cmd = "Replay.getGiftsTimedStat";

        public string replayId; // UUID (36)
        /// <summary>
        /// Together with duration, this marks a span that begins startFrom seconds into the replay.
        /// </summary>
        public int startFrom; // смещение в секундах от начала трансляции
        public int duration; // временной отрезок, за который нужно получить статистику

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getGiftsTimedStatOk";
            public CountInSecond[] stat;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getGiftsTimedStatError";

            public enum Errors
            {
                ReplayDoesNotExist = 1,
                /// <summary>
                /// StartIsOutOfRange is a reply code, separate from the validation failures that
                /// Validate() reports.
                /// </summary>
                StartIsOutOfRange = 2
            }
        }

        private sealed class Validator : AbstractRequestValidator<GetGiftsTimedStat>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getGiftsTimedStat");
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
