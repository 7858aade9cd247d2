using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Создание трансляции
    /// </summary>
    public sealed class Create: ClientRequest
    {
        /// <summary>
        /// Название трансляции
        /// </summary>
        public string title;
        
        /// <summary>
        /// ID категории трансляции
        /// </summary>
        public string category;
        
        /// <summary>
        /// Цвет фона
        /// </summary>
        public SkinColor skinColor;
        
        /// <summary>
        /// URL возможных превью для трансляции
        /// </summary>
        public string imageUrl;
        
        /// <summary>
        /// Тег для стрима
        /// Если пустой, тогда будет создан новый. 
        /// Если был такой тег, то не изменяет его, возвращает старый.
        /// Тег меняется только после выключения стрима.
        /// </summary>
        public string streamTag;
        
        /// <summary>
        /// Id устройства, с которого будет идти трансляция
        /// </summary>
        public string deviceId;
        
        /// <summary>
        /// Список продуктов-трансляций.
        /// Если не пустой, в метод сActive отправится сообщение, что начались трансляции видео-продуктов
        /// </summary>
        public PromotedProductData[] promotedProducts;
        
        #region Mechanics

        /// <summary>
        /// The validator requires this exact value, so changing the initializer without changing
        /// the rule makes every request fail validation.
        /// </summary>
        public string cmd = "Broadcast.create";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            // Only cmd, title and streamTag are checked; category, skinColor, imageUrl, deviceId
            // and promotedProducts pass unchecked.
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.createOk";
            
            /// <summary>
            /// ID трансляции
            /// </summary>
            public string roomId;
            
            /// <summary>
            /// Эндпоинт, подключенный к прямому стриму
            /// </summary>
            public string clientEndpoint;
            
            /// <summary>
            /// Информация о созданной трансляции
            /// </summary>
            public Payload.Broadcast.Broadcast broadcast;
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.createError";
            
            /// <summary>
            /// NeedImage is an error the server can return, even though imageUrl is not validated
            /// on the client side.
            /// </summary>
            public enum Errors {
                NeedImage = 1,
                AlreadyBroadcasting,
                Banned,
                GuestAuth,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<Create> {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.create");
                RuleFor (_ => _.title).NotEmpty ();
                // Because of this rule, a request with an empty tag is rejected here, before it
                // can reach the server.
                RuleFor(_ => _.streamTag).NotEmpty();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
