using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    /// <summary>
    /// Ставит лайк указанному комментарию.
    /// </summary>
    sealed public class LikeComment : ClientRequest
    {
        /// <summary>
        /// Both ids are required; the comment is looked up within this video.
        /// </summary>
        public string videoId;
        public string commentId;
        /// <summary>
        /// Must match the validator's literal exactly.
        /// </summary>
        public string cmd = "PlayerVideo.likeComment";


        /*
            * Структура ответа.
            * В ответе присылается информация о комментарии
            */
        sealed public class OnSuccess : ServerResponse
        {
            /// <summary>
            /// The liked comment with its updated state.
            /// </summary>
            public CommentViewInfo commentViewInfo;
            public string cmd = "PlayerVideo.likeCommentOk";
        }

        /*
            * Структура ответа.
            * В ответе присылается код ошибки.
            */
        sealed public class OnError : ServerErrorResponse
        {
            /// <summary>
            /// Codes 5 and 6 follow the four listed in the summary above and are sent under the
            /// same reply name.
            /// </summary>
            public string cmd = "PlayerVideo.likeCommentError";
            /*
                * Код ошибки по видосу 1 – видос не найден; 2- комментарий не найден; 3- плеер не найден; 4- гостю нельзя делать это действие
                */
            public enum Errors
            {
                /*
            * 1 – видос не найден;
    */
                VideoNotFound = 1,
                /*
            * 2- комментарий не найден;
    */
                CommentNotFound = 2,
                /*
            * 3- плеер не найден;
    */
                PlayerNotFound = 3,
                /*
            * 4- гостю нельзя делать это действие;
    */
                GuestAuth = 4,
                /*
            * 5- плеер не является участником видоса
    */
                EntityMismatch = 5,
                /*
            * 6- комментарий не пренадлежит данному плееру
    */
                NoRights = 6
            }

        }
        /// <summary>
        /// One validator instance is reused for every LikeComment.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        sealed private class Validator : AbstractRequestValidator<LikeComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideo.likeComment");
                // Both ids are checked independently, so a missing one yields its own validation
                // failure.
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.videoId).NotEmpty();
            }
        }
    }
}
