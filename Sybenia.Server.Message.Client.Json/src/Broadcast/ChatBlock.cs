/*
 * Client request, marked IRoomOnly, that names a player whose chat access is being set. The shared
 * static validator requires the exact command string and a non-empty playerId. The success result
 * echoes the playerId together with an isBlock flag. The request itself carries no such flag, so
 * that value comes from the server. The error result lists player-not-found and guest cases.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Установка запрета писать в чат определенному игроку
    /// </summary>
    public class ChatBlock: ClientRequest, IRoomOnly
    {
        /// <summary>
        /// Id игрока (лишает чата), (на кого ставят чат бан)
        /// </summary>
        public string playerId;
        
        #region Mechanics

        public string cmd = "Broadcast.chatBlock";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.chatBlockOk";

            public string playerId;

            public bool isBlock;
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.chatBlockError";
            public enum Errors {
                PlayerNotFound = 1,
                /// <summary>
                /// GuestAuth follows PlayerNotFound and so equals 2.
                /// </summary>
                GuestAuth,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<ChatBlock> {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.chatBlock");
                // Null, empty and whitespace-only ids all fail here.
                RuleFor (_ => _.playerId).NotEmpty ();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
