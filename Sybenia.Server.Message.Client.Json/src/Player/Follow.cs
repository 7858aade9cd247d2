using Sybenia.Server.Message.Client.Json.Current;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;

namespace Sybenia.Server.Message.Client.Json.Current.Player
{
    /// <summary>
    /// Подписка на плеера
    /// </summary>
    public class Follow : ClientRequest
    {
        /// <summary>
        /// Must be non-empty; following oneself is rejected by the server with FollowYourself.
        /// </summary>
        public string followedPlayerId;
        /// <summary>
        /// Must equal the validator's literal exactly.
        /// </summary>
        public string cmd = "Player.follow";


        /*
            * Структура ответа.
            * В ответе присылается подтверждение подписки
            */
        sealed public class OnSuccess : ServerResponse
        {
            /// <summary>
            /// Carries only the command name as confirmation of the follow.
            /// </summary>
            public string cmd = "Player.followOk";
        }

        /*
            * Структура ответа.
            * В ответе присылается код ошибки.
            */
        sealed public class OnError : ServerErrorResponse
        {
            public string cmd = "Player.followError";
            /*
                * Код ошибки – 1 плеер не найден;  2 – гостю запрещен доступ; 3 - нельзя подписаться на себя
                */
            public enum Errors
            {
                /*
            * 1 плеер не найден;
    */
                PlayerNotFound = 1,
                /*
            * 2 – гостю запрещен доступ;
    */
                GuestAuth = 2,
                /*
            * 3 - нельзя подписаться на себя
    */
                FollowYourself = 3
            }

        }
        /// <summary>
        /// Static and shared across instances; Follow is not sealed, but a subclass still validates
        /// against these rules.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        sealed private class Validator : AbstractRequestValidator<Follow>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Player.follow");
                // Rejects null, empty or whitespace player ids.
                RuleFor(_ => _.followedPlayerId).NotEmpty();
            }
        }
    }
}
