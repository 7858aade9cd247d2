/*
 * Defines a request for message statistics over a time window of one replay, the window being
 * startFrom seconds into it plus a duration, together with the reply shape, error codes and a
 * validator.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class GetMessagesTimedStat : ClientRequest
    {
        public string cmd = "Replay.getMessagesTimedStat";

        public string replayId; // UUID (36)
        public int startFrom; // смещение в секундах от начала трансляции
        public int duration; // временной отрезок, за который нужно получить статистику

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getMessagesTimedStatOk";
            /// <summary>
            /// Returned next to stat as a plain int, unlike the gift statistic reply, which carries
            /// stat alone.
            /// </summary>
            public int firstMessageNumber;
            public CountInSecond[] stat;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getMessagesTimedStatError";

            public enum Errors
            {
                ReplayDoesNotExist = 1,
                StartIsOutOfRange = 2
            }
        }

        private sealed class Validator : AbstractRequestValidator<GetMessagesTimedStat>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getMessagesTimedStat");
                // Rules cover cmd and replayId; startFrom and duration are accepted by Validate()
                // as given.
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
