using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Метод поиска последней трансляции пользователя
    /// </summary>
    public sealed class FindOwnLastV1: ClientRequest
    {
        #region Mechanics

        /// <summary>
        /// A separate command name from FindOwnLast, so both requests can be handled side by side.
        /// </summary>
        public string cmd = "Broadcast.findOwnLastV1";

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
            /// Both reply names put the V1 suffix after Ok or Error, unlike the request name, so
            /// listeners must match these strings exactly.
            /// </summary>
            public string cmd = "Broadcast.findOwnLastOkV1";
            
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
            
            /// <summary>
            /// Данные для установки трансляции по умолчанию. Присылается всегда.
            /// Если была хоть какая-то трансляция
            /// </summary>
            public Payload.Broadcast.BroadcastCreateInfo defaultCreateInfo;

            public string deviceId;
        }
        
        public sealed class OnError: ServerErrorResponse
        {
            public string cmd = "Broadcast.findOwnLastErrorV1";
            
            /// <summary>
            /// There is no BroadcastNotExists here, because the success reply carries
            /// defaultCreateInfo itself.
            /// </summary>
            public enum Errors {
                GuestAuth = 1, 
                PlayerNotFound,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<FindOwnLastV1>
        {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.findOwnLastV1");
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
