/*
 * Describes the PlayerVideo.update request, which changes a video's name, description, video and
 * poster URLs, category and commenting flag, along with its success and error replies. Validate
 * runs one shared static validator over the request. That validator checks that cmd matches and
 * that the id, name, category, video URL and poster URL are present.
 */
using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    sealed public class Update : ClientRequest
    {
        public string id;
        public string name;
        public string description;
        public string videoUrl;
        public string posterUrl;
        public string category;
        /// <summary>
        /// Defaults to false when the field is left out of the JSON.
        /// </summary>
        public bool commentingDisabled;
        public string cmd = "PlayerVideo.update";


        /*
            * Структура ответа.
            * В ответе присылается информация о видосе
            */
        sealed public class OnSuccess : ServerResponse
        {
            public Video video;
            public string cmd = "PlayerVideo.updateOk";
        }

        /*
            * Структура ответа.
            * В ответе присылается код ошибки.
            */
        sealed public class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.updateError";
            /*
                * Код ошибки – 1; -видос не найден; 2- гостю нельзя делать это действие
                */
            public enum Errors
            {
                /*
            * 1; -видос не найден;
    */
                PlayerVideoNotFound = 1,
                /*
            * 2- гостю нельзя делать это действие
    */
                GuestAuth = 2
            }

        }
        /// <summary>
        /// Built once for the class and reused by every Validate call, so the rules are set up only
        /// once.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        sealed private class Validator : AbstractRequestValidator<Update>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideo.update");
                // NotNull only rejects a missing value, so an empty string passes here, unlike the
                // NotEmpty checks the other requests use. Description has no rule at all.
                RuleFor(_ => _.id).NotNull();
                RuleFor(_ => _.name).NotNull();
                RuleFor(_ => _.category).NotNull();
                RuleFor(_ => _.videoUrl).NotNull();
                RuleFor(_ => _.posterUrl).NotNull();
            }
        }
    }
}
