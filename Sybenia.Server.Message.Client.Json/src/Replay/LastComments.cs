using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    /// <summary>
    /// Reads the newest comments of a recording, optionally around a specific comment.
    /// </summary>
    public sealed class LastComments : ClientRequest
    {
        public string cmd = "Replay.lastComments";

        public string replayId; // UUID (36)
        /// <summary>
        /// Optional. When set, the referenced comment is read even if the user is not in the group.
        /// </summary>
        public string referencedCommentId; // id комментария, чтобы его прочитать, если пользователь вышел из группы (или не заходил в нее)
        public int count;
        public bool includeProfiles; // нужно ли включать профиль пользователя, создавшего комментарий

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.lastCommentsOk";
            /// <summary>
            /// May be missing when there are no comments, so clients must handle a null list.
            /// </summary>
            public List<CommentViewInfo> lastComments; // Комментарии. Могут не прийти, если нет ни одного комментария в группе
            public List<Profile> userProfiles; // профили всех пользователей, создавших комментарий. 0-... элементов
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.lastCommentsError";

            public enum Errors
            {
                ReplayNotFound = 1,
                CommentNotFound = 2,
                EntityMismatch = 3,
            }

        }

        private sealed class Validator : AbstractRequestValidator<LastComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.lastComments");
                RuleFor(_ => _.replayId).NotEmpty();
                // At least one comment must be requested.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
