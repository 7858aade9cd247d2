using System;
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Поиск своей активной трансляции
    /// </summary>
    [Obsolete("Not supported. Will be deleting in next version")]
    public sealed class FindOwnActive: ClientRequest
    {
        #region Mechanics

        /// <summary>
        /// The validator requires this exact value, so changing the initializer without changing
        /// the rule makes every request fail validation.
        /// </summary>
        public string cmd = "Broadcast.findOwnActive";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            // The request has no data, so the only check is that cmd matches.
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse
        {				
            /// <summary>
            /// Unlike FindOwnLast, this reply has no isActive flag, so the client cannot tell an
            /// active broadcast from a closed one by that field.
            /// </summary>
            public string cmd = "Broadcast.findOwnActiveOk";
            
            /// <summary>
            /// Информация о трансляции
            /// </summary>
            public Payload.Broadcast.Broadcast broadcast;
            
            /// <summary>
            /// Эндпоинт, который нужно использовать для отправки видео
            /// </summary>
            public string clientEndpoint;

            /// <summary>
            /// Можете ли вы стать владельцем данной трансляции
            /// </summary>
            public bool canBecomeOwner;
            
            /// <summary>
            /// Тот же id, выше, скопия задел с версии 0.9
            /// </summary>
            public string deviceId;
        }
        
        public sealed class OnError: ServerErrorResponse
        {
            public string cmd = "Broadcast.findOwnActiveError";
            
            /// <summary>
            /// Values start at 1, so the default 0 never matches a named error.
            /// </summary>
            public enum Errors {
                GuestAuth = 1,
                PlayerNotFound,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<FindOwnActive>
        {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.findOwnActive");
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
