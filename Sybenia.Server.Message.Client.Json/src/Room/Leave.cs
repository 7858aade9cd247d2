/*
 * Describes the request to leave the current room, which carries only cmd, and its success reply.
 * No error reply is defined for it.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Room
{
    public sealed class Leave : ClientRequest, IRoomOnly
    {
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Room.leave";

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Leave>
        {
            /// <summary>
            /// Adds no rules, so cmd is not checked here. Any checks come from
            /// AbstractRequestValidator.
            /// </summary>
            public Validator()
            {   
            }
        }
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Room.leaveOk";
        }
    }
}
