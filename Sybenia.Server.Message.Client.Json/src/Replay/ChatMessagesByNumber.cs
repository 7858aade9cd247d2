/*
 * Describes the request for a block of replay chat messages chosen by position: it starts at
 * startFrom and takes count messages. It comes with a success reply that carries the message list
 * and an error reply. Validate delegates to a single static Validator instance.
 */
using FluentValidation;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Chat;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class ChatMessagesByNumber : ClientRequest
    {
        public string cmd = "Replay.getChatMessagesByNumber";
        public string replayId;
        public int startFrom;
        public int count;
        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<ChatMessagesByNumber>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getChatMessagesByNumber");
                RuleFor(_ => _.replayId).NotEmpty();
                // NotEmpty on an int fails only for 0, so count = 0 is rejected while 5 or -5
                // passes. This validator adds no rule for startFrom.
                RuleFor(_ => _.count).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getChatMessagesByNumberOk";

            public List<Message> messages;
        }
        
        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReplayDoesNotExist = 1
            }
            
            public string cmd = "Replay.getChatMessagesByNumberError";
        }
    }
}
