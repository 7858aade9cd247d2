/*
 * Client request for per-second gift counts over a window of one broadcast, given by a start
 * second and a duration. Validate passes the instance to one static validator, which checks only
 * the exact command string and a non-empty broadcastId. The success result returns the counts as a
 * CountInSecond array. The error result can report a missing broadcast or a start outside the
 * range.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Получение таймированной статистики трансляции по количеству отправленных подарков
    /// </summary>
    public sealed class GetGiftsTimedStat: ClientRequest
    {
        /// <summary>
        /// ID трансляции
        /// </summary>
        public string broadcastId;
        
        /// <summary>
        /// С какой секунды начинать
        /// </summary>
        public int startFrom;
        
        /// <summary>
        /// Длительность для сбора данных
        /// </summary>
        public int duration;

        #region Mechanics

        public string cmd = "Broadcast.getGiftsTimedStat";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.getGiftsTimedStatOk";
            
            /// <summary>
            /// Секунд как элементов массива
            /// </summary>
            public CountInSecond[] stat;
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.getGiftsTimedStatError";
            
            /// <summary>
            /// BroadcastDoesNotExist is 1 and StartIsOutOfRange is 2.
            /// </summary>
            public enum Errors {
                BroadcastDoesNotExist = 1, 
                StartIsOutOfRange,
        }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<GetGiftsTimedStat> {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.getGiftsTimedStat");
                // startFrom and duration have no rule, so negative or zero values still pass
                // validation, and any range check is left to the code that reports
                // StartIsOutOfRange.
                RuleFor (_ => _.broadcastId).NotEmpty ();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
