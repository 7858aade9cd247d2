/*
 * Describes the request for replay chat messages inside a time window that opens at startFrom and
 * lasts for duration. It comes with a success reply that carries the messages and an error reply.
 * Unlike the by-number request, this validator bounds startFrom from below. OnError also has a
 * separate StartIsOutOfRange code.
 */
using FluentValidation;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class ChatMessagesByTime : ClientRequest
    {
        public string cmd = "Replay.getChatMessagesByTime";
        public string replayId;
        public int startFrom;
        public int duration;
        /// <summary>
        /// A single shared instance is built once per class and used by every Validate call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<ChatMessagesByTime>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getChatMessagesByTime");
                RuleFor(_ => _.replayId).NotEmpty();
                // A window may start at exactly 0, the very beginning of the replay.
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // Only 0 fails NotEmpty for an int, so duration = 0 is rejected but duration = 30
                // or -30 passes.
                RuleFor(_ => _.duration).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getChatMessagesByTimeOk";

            public List<Message> messages;
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReplayDoesNotExist = 1,
                StartIsOutOfRange = 2
            }
            
            public string cmd = "Replay.getChatMessagesByTimeError";
        }
    }
}
