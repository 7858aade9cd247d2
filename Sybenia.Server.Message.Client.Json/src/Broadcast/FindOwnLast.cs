using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Метод поиска последней трансляции пользователя
    /// </summary>
    public sealed class FindOwnLast: ClientRequest
    {
        #region Mechanics

        /// <summary>
        /// The validator requires this exact value, so changing the initializer without changing
        /// the rule makes every request fail validation.
        /// </summary>
        public string cmd = "Broadcast.findOwnLast";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            // The request has no data, so the only check is that cmd matches.
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse
        {				
            public string cmd = "Broadcast.findOwnLastOk";
            
            /// <summary>
            /// Информация о трансляции.
            /// Если трансляция активна, то пришлет инфо о текущий трансляции, иначе вернет последнюю закрытую трансляцию
            /// </summary>
            public Payload.Broadcast.Broadcast broadcast;
            
            /// <summary>
            /// Активна ли текущая трансляция на данный момент.
            /// </summary>
            public bool isActive;
            
            /// <summary>
            /// Эндпоинт который нужно использовать для отправки видео. 
            /// Если трансляция не активна (isActive == false), то вместо пришлет ""
            /// </summary>
            public string clientEndpoint;
            
            /// <summary>
            /// Можно ли стать владельцем активной трансляции. 
            /// Если трансляция не активна (isActive == false), то вместо пришлет false;
            /// Если пользователь не владелец своей последней трансляции, то пришлет false;
            /// </summary>
            public bool canBecomeOwner;
        }
        
        public sealed class OnError: ServerErrorResponse
        {
            public string cmd = "Broadcast.findOwnLastError";
            
            /// <summary>
            /// BroadcastNotExists is the case where defaultCreateInfo is sent instead of a
            /// broadcast.
            /// </summary>
            public enum Errors {
                GuestAuth = 1, 
                PlayerNotFound,
                BroadcastNotExists,
            }
            
            /// <summary>
            /// Данные для установки трансляции по умолчанию. Присылается когда не было трансляций.
            /// </summary>
            public Payload.Broadcast.BroadcastCreateInfo defaultCreateInfo;
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<FindOwnLast>
        {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.findOwnLast");
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
