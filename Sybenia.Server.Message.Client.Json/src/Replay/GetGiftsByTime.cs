using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    /// <summary>
    /// Returns gifts sent during a time window of a recording, measured from the start of the
    /// broadcast.
    /// </summary>
    public sealed class GetGiftsByTime : ClientRequest
    {
        public string cmd = "Replay.getGiftsByTime";

        public string replayId; // UUID (36)
        /// <summary>
        /// The window covers the span from startFrom to startFrom plus duration, in seconds. For
        /// example, 60 with a duration of 30 covers seconds 60 to 90.
        /// </summary>
        public int startFrom; // смещение в секундах от начала трансляции
        public int duration; // временной отрезок, за который нужно получить статистику
        /// <summary>
        /// Both flags control optional arrays in the reply, which may therefore be missing when a
        /// flag is false.
        /// </summary>
        public bool includeProfiles; // если true, то вместе с отправителями подарков отдаются профили пользователей
        public bool includeGiftModels; // если true, то вместе с подарками отдаются описания подарков

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getGiftsByTimeOk";
            public SentGiftShortInfo[] gifts;
            public Profile[] profiles;
            public Description[] giftModels;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getGiftsByTimeError";

            /// <summary>
            /// Codes are part of the wire contract; keep their values stable.
            /// </summary>
            public enum Errors
            {
                ReplayDoesNotExist = 1,
                StartIsOutOfRange = 2
            }
        }

        private sealed class Validator : AbstractRequestValidator<GetGiftsByTime>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getGiftsByTime");
                // startFrom and duration carry no validator rules, so zero and negative values
                // reach the handler.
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
