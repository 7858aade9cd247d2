using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    /// <summary>
    /// Убирает лайк с указанного комментария
    /// </summary>
    sealed public class UnLikeComment : ClientRequest
    {
        /// <summary>
        /// Both ids are required; error 5 is returned when the comment is not part of this video.
        /// </summary>
        public string videoId;
        public string commentId;
        /// <summary>
        /// Kept equal to the validator's literal.
        /// </summary>
        public string cmd = "PlayerVideo.unLikeComment";


        /*
            * Структура ответа.
            * В ответе присылается информация о комментарии
            */
        sealed public class OnSuccess : ServerResponse
        {
            /// <summary>
            /// The comment with its updated state after the like is removed.
            /// </summary>
            public CommentViewInfo commentViewInfo;
            public string cmd = "PlayerVideo.unLikeCommentOk";
        }

        /*
            * Структура ответа.
            * В ответе присылается код ошибки.
            */
        sealed public class OnError : ServerErrorResponse
        {
            /// <summary>
            /// Codes 1–4 match LikeComment, but code 5 has a different meaning here and there is no
            /// code 6.
            /// </summary>
            public string cmd = "PlayerVideo.unLikeCommentError";
            /*
                * Код ошибки по видосу 1 – видос не найден; 2- comments не найден; 3- плеер не найден; 4- гостю нельзя делать это действие
                */
            public enum Errors
            {
                /*
            * 1 – видос не найден;
    */
                VideoNotFound = 1,
                /*
            * 2- comments не найден;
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
            * 5 – комментарий не принадлежит видосу
    */
                EntityMismatch = 5
            }

        }
        /// <summary>
        /// Shared, stateless validator.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        sealed private class Validator : AbstractRequestValidator<UnLikeComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideo.unLikeComment");
                RuleFor(_ => _.commentId).NotEmpty();
                // Each id fails on its own when it is null, empty or whitespace.
                RuleFor(_ => _.videoId).NotEmpty();
            }
        }
    }
}
