/*
 * Client request, marked IRoomOnly, that asks whether a given player currently has a chat block.
 * It mirrors ChatBlock field for field, but has its own command strings and an extra error case,
 * OwnerMismatch. Validate runs a shared static validator that accepts only the exact command and a
 * non-empty playerId, and a success reply echoes the playerId with the isBlock answer.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Проверка установлен ли конкретному игроку Chat-Block
    /// </summary>
    public class CheckChatBlock: ClientRequest, IRoomOnly
    {
        /// <summary>
        /// Id игрока (лишает чата), (на кого ставят чат бан)
        /// </summary>
        public string playerId;
        
        #region Mechanics

        public string cmd = "Broadcast.checkChatBlock";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse
        {
            public string cmd = "Broadcast.checkChatBlockOk";

            public string playerId;

            public bool isBlock;
        }
        
        public sealed class OnError: ServerErrorResponse
        {
            public string cmd = "Broadcast.checkChatBlockError";
            public enum Errors {
                PlayerNotFound = 1,
                /// <summary>
                /// Codes run from 1: PlayerNotFound 1, OwnerMismatch 2, GuestAuth 3, so they differ
                /// from ChatBlock, where GuestAuth is 2.
                /// </summary>
                OwnerMismatch,
                GuestAuth,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<CheckChatBlock> {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.checkChatBlock");
                RuleFor (_ => _.playerId).NotEmpty ();
            }
        }
        
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
