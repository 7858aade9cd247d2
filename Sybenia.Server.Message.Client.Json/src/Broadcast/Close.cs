/*
 * Client request that closes the broadcast identified by roomId. The shared static validator
 * accepts only the exact "Broadcast.close" command and a non-empty roomId. On success the server
 * returns basic and gift statistics together with newFollowers, income and currentIncome, under
 * the same names the Closed event uses. OnError lists six failure codes.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Закрытие трансляции
    /// </summary>
    public class Close: ClientRequest
    {
        /// <summary>
        /// ID трансляции
        /// </summary>
        public string roomId;
        
        #region Mechanics

        public string cmd = "Broadcast.close";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse
        {				
            public string cmd = "Broadcast.closeOk";

            public BasicStat stat;

            public int newFollowers;

            public int income;

            public int currentIncome;

            public GiftStat giftStat;
        }
        
        public sealed class OnError: ServerErrorResponse
        {
            public string cmd = "Broadcast.closeError";
            
            /// <summary>
            /// Codes run from 1 to 6: BroadcastNotFound is 1 and HasOtherBroadcast is 6, so a
            /// client matching by number depends on this order.
            /// </summary>
            public enum Errors {
                BroadcastNotFound = 1, 
                OwnerMismatch,
                AlreadyClosed,
                GuestAuth,
                NoActiveBroadcast,
                HasOtherBroadcast,
        }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<Close>
        {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.close");
                // A null, empty or whitespace-only roomId makes Validate return an invalid result.
                RuleFor (_ => _.roomId).NotEmpty ();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
