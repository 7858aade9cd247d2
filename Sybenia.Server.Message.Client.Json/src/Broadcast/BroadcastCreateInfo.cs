/*
 * Client request that submits a title, preview image URL, category and background colour as the
 * latest broadcast-creation settings. Validate hands the instance to one static validator shared
 * by every request of this type. That validator demands the exact command string plus non-empty
 * values for all four settings, so a single blank or null setting makes the whole request invalid.
 * OnSuccess and OnError are the matching server results, each marked by its own cmd value.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Обновление последней настройки создания трансляции
    /// </summary>
    public sealed class BroadcastCreateInfo: ClientRequest
    {
        /// <summary>
        /// Название трансляции
        /// </summary>
        public string title;
        
        /// <summary>
        /// URL возможных превью для трансляции
        /// </summary>
        public string imageUrl;
        
        /// <summary>
        /// ID категории трансляции
        /// </summary>
        public string category;
        
        /// <summary>
        /// Цвет фона
        /// </summary>
        public SkinColor skinColor;
        
        #region Mechanics
        
        public string cmd = "Broadcast.updateBroadcastCreateInfo";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.updateBroadcastCreateInfoOk";
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.updateBroadcastCreateInfoError";
            
            public enum Errors {
                GuestAuth = 1,
                PlayerNotFound,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<BroadcastCreateInfo> {
            public Validator ()
            {
                // Any cmd other than the field initializer's value fails, so rename both strings
                // together.
                RuleFor (_ => _.cmd).Equal ("Broadcast.updateBroadcastCreateInfo");
                RuleFor (_ => _.title).NotEmpty ();
                RuleFor (_ => _.imageUrl).NotEmpty ();
                RuleFor (_ => _.category).NotEmpty ();
                // NotEmpty rejects null and, for a value type, its default value as well.
                RuleFor (_ => _.skinColor).NotEmpty ();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
