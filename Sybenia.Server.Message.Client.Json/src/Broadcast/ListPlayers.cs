using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Метод для получения списка всех клиентов подписанных в комнату
    /// </summary>
    public sealed class ListPlayers: ClientRequest, IRoomOnly
    {
        /// <summary>
        /// С какой позиции хотите получить список участников
        /// </summary>
        public int startFrom;
        
        /// <summary>
        /// Количество участников, которое хотите получить за один раз
        /// </summary>
        public int count;
        
        #region Mechanics

        /// <summary>
        /// The validator requires this exact value, so changing the initializer without changing
        /// the rule makes every request fail validation.
        /// </summary>
        public string cmd = "Broadcast.listPlayers";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            // Paging request: startFrom 0 and count 20 ask for the first 20 players.
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.listPlayersOk";
            
            /// <summary>
            /// Список участников (облетчённые данные о пользователе)
            /// </summary>
            public PlayerInfo[] players;
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.listPlayersError";
            
            public enum Errors {
                BroadcastEnded = 1, 
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<ListPlayers> {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.listPlayers");
                // The default 0 is accepted, so an unset startFrom reads from the beginning.
                RuleFor (_ => _.startFrom).GreaterThanOrEqualTo (0);
                // For an int, NotEmpty already rejects 0, so with GreaterThan(0) only positive
                // counts pass.
                RuleFor (_ => _.count).NotEmpty ().GreaterThan (0);
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
