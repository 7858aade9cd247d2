using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.Replay;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    /// <summary>
    /// Offset-paged catalogue listing with optional tag filtering and sorting.
    /// </summary>
    public sealed class GetList : ClientRequest
    {
        public string cmd = "Replay.getList";

        public string listId;
        /// <summary>
        /// An empty or missing array means no tag filter is sent.
        /// </summary>
        public string[] categories; // список тегов, по которым фильтруем. 0-... элементов

        /// <summary>
        /// Zero-based offset: startFrom 40 with count 20 requests items 41 to 60.
        /// </summary>
        public int startFrom; // количество трансляций от начала каталога
        // Ограничения Количество трансляций в выборке
        public int count;

        // способ сортировки
        public Payload.Replay.SortBy sortBy;
        public SortOrder sortOrder;

        public bool withProfiles;
        public bool withTotalCount; // в ответ включать или нет общее количество элементов

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.getListOk";

            /// <summary>
            /// These fields echo the request so that a reply can be matched to the page and sort
            /// order it answers.
            /// </summary>
            public string listId;
            public int startFrom; // количество трансляций от начала каталога
            public int count;
            public Payload.Replay.SortBy sortBy;
            public SortOrder sortOrder;
            public bool withProfiles;
            public bool withTotalCount; // в ответ включать или нет общее количество элементов

            public UserRelatedReplayInfo[] replays; // трансляции
            public Profile[] profiles; // список профайлов, ассоциированных с _replays_
            /// <summary>
            /// May be null when withTotalCount was false.
            /// </summary>
            public int? totalCount; // общее количество элементов в выдаче
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.getListError";

            public enum Errors
            {
                ListDoesNotExist = 1
            }
        }

        private sealed class Validator : AbstractRequestValidator<GetList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.getList");
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count).GreaterThan(0);
                // FluentValidation NotEmpty on an enum rejects its default value, so the zero
                // member of SortBy or SortOrder cannot be sent. Any new zero member would be
                // rejected the same way.
                RuleFor(_ => _.sortBy).NotEmpty();
                RuleFor(_ => _.sortOrder).NotEmpty();
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
