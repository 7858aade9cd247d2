using System.Collections.Generic;

using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    /// <summary>
    /// Возвращает comments видосу с указанным идентификатором, созданным ранее чем последний доступный comments
    /// </summary>
    sealed public class PreviousComments : ClientRequest
    {
        public string videoId;
        /// <summary>
        /// Paging anchor: only comments older than this one are returned. It is required.
        /// </summary>
        public string lastAvailableCommentId;
        /// <summary>
        /// Optional; no rule applies.
        /// </summary>
        public string referencedCommentId;
        /// <summary>
        /// Defaults to 0, which fails validation, so callers must set it.
        /// </summary>
        public int count = 0;
        public bool includeProfiles = false;
        public string cmd = "PlayerVideo.previousComments";


        /*
            * Структура ответа.
            * В ответе присылается информация о comments, если они есть; 
            * Если оставшихся comments нету, то пустой список
            */
        sealed public class OnSuccess : ServerResponse
        {
            /// <summary>
            /// An empty list means there are no earlier comments left, not an error.
            /// </summary>
            public List<CommentViewInfo> previousComments;
            public List<string> purchasedUsers;
            /// <summary>
            /// Expected only when includeProfiles was true.
            /// </summary>
            public List<Profile> userProfiles;
            public string cmd = "PlayerVideo.previousCommentsOk";
        }

        /*
            * Структура ответа.
            * В ответе присылается код ошибки.
            */
        sealed public class OnError : ServerErrorResponse
        {
            /// <summary>
            /// Reply name for a failed page of earlier comments.
            /// </summary>
            public string cmd = "PlayerVideo.previousCommentsError";
            /*
                * Код ошибки по видосу 1 – видос не найден; 2- плеер не найден; 3- гостю нельзя делать это действие; 4 – comments не найден; 5 – плеер не является участником видоса
                */
            public enum Errors
            {
                /*
            * 1 - видос не найден
    */
                VideoNotFound = 1,
                /*
            * 2 - плеер не найден
    */
                PlayerNotFound = 2,
                /*
            * 3 - гостю нельзя делать это действие
    */
                GuestAuth = 3,
                /*
            * 4 - comments не найден
    */
                CommentNotFound = 4,
                /*
            * 5 – плеер не является участником видоса
    */
                EntityMismatch = 5
            }

        }
        /// <summary>
        /// Static and shared; validation keeps no per-request state.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        sealed private class Validator : AbstractRequestValidator<PreviousComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideo.previousComments");
                RuleFor(_ => _.videoId).NotEmpty();
                // Without an anchor there is nothing to page back from, so an empty id is
                // rejected.
                RuleFor(_ => _.lastAvailableCommentId).NotEmpty();
                // A count of 1 is the smallest accepted page.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }
}
