/*
 * Describes the PlayerVideo.updateV1 request and its replies. It edits a video's text, poster,
 * category, commenting flag, price, promoted products and related photos, and carries no video
 * URL. The success reply returns the updated video info together with related photos, and the
 * error reply carries codes 1 to 3. Validate checks each request against one static validator that
 * all calls share.
 */
using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    sealed public class UpdateV1 : ClientRequest
    {
        public string id;
        public string name;
        public string description;
        public string posterUrl;
        public string category;
        public bool commentingDisabled;
        /// <summary>
        /// Stays 0 when the field is left out of the JSON. An invalid price comes back as error
        /// code 3.
        /// </summary>
        public int price;
        public PromotedProductData[] PromotedProducts;
        public string[] relatedPhotos;
        public string cmd = "PlayerVideo.updateV1";


        /*
            * Структура ответа.
            * В ответе присылается информация о видосе
            */
        sealed public class OnSuccess : ServerResponse
        {
            public UserRelatedVideoInfo video;
            public string[] relatedPhotos;
            public string cmd = "PlayerVideo.updateOkV1";
        }

        /*
            * Структура ответа.
            * В ответе присылается код ошибки.
            */
        sealed public class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.updateErrorV1";
            /*
                * Код ошибки – 1; -видос не найден; 2- гостю нельзя делать это действие; 3 - цена не валидна
                */
            public enum Errors
            {
                /*
            * 1; -видос не найден;
    */
                PlayerVideoNotFound = 1,
                /*
            * 2- гостю нельзя делать это действие;
    */
                GuestAuth = 2,
                /*
            * 3 - цена не валидна
    */
                PriceNotValid = 3
            }

        }
        private static readonly Validator SelfValidator = new Validator();
        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
        sealed private class Validator : AbstractRequestValidator<UpdateV1>
        {
            public Validator()
            {
                // A request whose cmd is PlayerVideo.update fails here, so each version validates
                // only its own command.
                RuleFor(_ => _.cmd).Equal("PlayerVideo.updateV1");
                // NotNull lets empty strings through. Description, the two arrays and
                // commentingDisabled have no rule here.
                RuleFor(_ => _.id).NotNull();
                RuleFor(_ => _.name).NotNull();
                RuleFor(_ => _.category).NotNull();
                RuleFor(_ => _.posterUrl).NotNull();
                RuleFor(_ => _.price).NotNull();
            }
        }
    }
}
