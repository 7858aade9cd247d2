/*
 * Client request asking the server for a preview of one broadcast by its id. Validation goes
 * through a single static validator that accepts only the exact "Broadcast.preview" command and a
 * non-empty broadcastId; no other field is checked. A successful result carries two endpoints,
 * whether the broadcast is live, the broadcast payload and whether the caller follows its owner.
 * The error result can report only that the broadcast does not exist.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Предпросмотр трансляции
    /// </summary>
    public sealed class BroadcastPreview: ClientRequest
    {
        /// <summary>
        /// ID трансляции
        /// </summary>
        public string broadcastId;
        
        #region Mechanics

        public string cmd = "Broadcast.preview";

        public override FluentValidation.Results.ValidationResult Validate ()
        {
            return SelfValidator.Validate (this);
        }
        
        #endregion
        
        #region Server Results

        public sealed class OnSuccess: ServerResponse {
            public string cmd = "Broadcast.previewOk";
            
            /// <summary>
            /// Эндпоинт, который должен запросить клиент
            /// </summary>
            public string clientEndpoint;
            
            /// <summary>
            /// Эндпоинт для подключения к стриму
            /// </summary>
            public string streamEndpoint;
            
            /// <summary>
            /// Идет ли трансляция
            /// </summary>
            public bool isLive;
            
            /// <summary>
            /// Информация о трансляции
            /// </summary>
            public Payload.Broadcast.Broadcast broadcast;
            
            /// <summary>
            /// Подписан ли вы на данном ведущего
            /// </summary>
            public bool isOwnerFollowed;
        }
        
        public sealed class OnError: ServerErrorResponse {
            public string cmd = "Broadcast.previewError";
            
            public enum Errors {
                BroadcastNotExists = 1,
            }
        }
        
        #endregion
        
        #region Validator
        
        private sealed class Validator: AbstractRequestValidator<BroadcastPreview> {
            public Validator ()
            {
                RuleFor (_ => _.cmd).Equal ("Broadcast.preview");
                // NotEmpty rejects null, an empty string and a whitespace-only string.
                RuleFor (_ => _.broadcastId).NotEmpty ();
            }
        }
        
        /// <summary>
        /// Built once when the type is first used and reused by every Validate call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator ();
        #endregion
    }
}
