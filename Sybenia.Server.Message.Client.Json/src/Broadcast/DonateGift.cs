using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Отправка подарка в трансляцию
    /// </summary>
    public class DonateGift: ClientRequest, IRoomOnly
    {	
        /// <summary>
        /// ID подарка, который хочет отправить пользователь
        /// </summary>
        public string giftId;
        
        /// <summary>
        /// Количество подарков, которые хочет отправить пользователь
        /// Если количество не указана, по умолчанию будет 1
        /// </summary>
        public int giftCount = 1;
        
        #region Mechanics

        /// <summary>
        /// The validator requires this exact value, so changing the initializer without changing
        /// the rule makes every request fail validation.
        /// </summary>
        public string cmd = "Broadcast.donateGift";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            // Only cmd and giftId are checked; giftCount is not range-checked, so zero or a
            // negative count is passed on unchanged.
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public class OnSuccess: ServerResponse
        {				
            public string cmd = "Broadcast.donateGiftOk";

            /// <summary>
            /// Количество отправленных подарков
            /// </summary>
            public int giftCount;
            
            /// <summary>
            /// Обновленные данные о кошельках
            /// </summary>
            public Purse purse;

            /// <summary>
            /// Отнятые со счета монетки
            /// </summary>
            public Coins subtractedCoins;
        }
        
        public class OnError: ServerErrorResponse
        {
            public string cmd = "Broadcast.donateGiftError";
            
            /// <summary>
            /// Обновленные данные о кошельках.
            /// Заполняется присылается, когда Error = NotEnoughCoins
            /// </summary>
            public Purse purse;
            
            /// <summary>
            /// Values start at 1, so the default 0 never matches a named error; NotEnoughCoins is
            /// the case where purse is filled in.
            /// </summary>
            public enum Errors {
                GiftNotExists = 1, 
                NotInBroadcast,
                BroadcastIsEnded,
                GuestAuth,
                GiftToYourself,
                NotEnoughCoins,
        }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<DonateGift>
        {	
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.donateGift");
                RuleFor (_ => _.giftId).NotEmpty ();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
