/*
 * Client request, marked IRoomOnly, that sends a like and carries no data besides its command
 * string. Validate therefore only confirms, through the shared static validator, that cmd equals
 * "Broadcast.like". Success returns the current broadcast payload. The errors cover a missing
 * broadcast, guest callers, liking oneself and an unknown player.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Отправка лайка
    /// </summary>
    public sealed class Like: ClientRequest, IRoomOnly
    {
        #region Mechanics

        public string cmd = "Broadcast.like";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }

        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.likeOk";
            
            /// <summary>
            /// Актуальная информация о трансляции
            /// </summary>
            public Payload.Broadcast.Broadcast broadcast;
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.likeError";
            
            /// <summary>
            /// Numbered from 1 in declaration order, so LikeYourself is 3 and PlayerNotFound is 4.
            /// </summary>
            public enum Errors {
                BroadcastNotExist = 1, 
                GuestAuth,
                LikeYourself,
                PlayerNotFound,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<Like> {
            public Validator ()
            {
                // With no other fields, this one rule is the whole check.
                RuleFor (_ => _.cmd).Equal ("Broadcast.like");
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
