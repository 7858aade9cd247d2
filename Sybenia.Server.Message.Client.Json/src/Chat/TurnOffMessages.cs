/*
 * Client request, marked IRoomOnly, that switches off chat messages in a broadcast. It has no
 * fields beyond cmd, so the shared static validator checks only that cmd is exactly
 * "Chat.turnOffMessages". The errors distinguish no active broadcast, a caller who is not the
 * owner, and a session that is not the creator's.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Chat
{
    /// <summary>
    /// Выключение чата в трансляции
    /// </summary>
    public class TurnOffMessages: ClientRequest, IRoomOnly
    {
        public string cmd = "Chat.turnOffMessages";

        
        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Chat.turnOffMessagesOk";
        }
        
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Chat.turnOffMessagesError";
            /// <summary>
            /// NotOwner is 2 and NotCreatorSession is 3; TurnOnMessages uses the same numbering.
            /// </summary>
            public enum Errors {
                NoActiveBroadcast = 1,
                NotOwner,
                NotCreatorSession,
            }
        }
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<TurnOffMessages> {
            public Validator ()
            {	
                RuleFor (_ => _.cmd).Equal ("Chat.turnOffMessages");
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
