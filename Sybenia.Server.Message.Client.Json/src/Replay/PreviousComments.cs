/*
 * Describes a request that reads the comments of one replay before a known one.
 * lastAvailableCommentId and an optional referencedCommentId anchor the read, count caps it, and
 * author profiles can be attached.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class PreviousComments : ClientRequest
    {
        public string cmd = "Replay.previousComments";

        public string replayId; // UUID (36)
        public string lastAvailableCommentId; // UUID последней записи в группе
        /// <summary>
        /// No rule covers this id, so a null or empty value passes validation, unlike
        /// lastAvailableCommentId.
        /// </summary>
        public string referencedCommentId; // Комментарий, относительно которого читаются последние комментарии
        public int count;
        public bool includeProfiles; // нужно ли включать профиль пользователя, создавшего комментарий

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.previousCommentsOk";
            /// <summary>
            /// May be missing when the replay has no comments, so read it with a null check.
            /// </summary>
            public List<CommentViewInfo> previousComments; // Комментарии. Могут не прийти, если нет ни одного комментария в группе
            public List<Profile> userProfiles; // профили всех пользователей, создавших комментарий. 0-... элементов
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.previousCommentsError";

            /// <summary>
            /// Three codes, matching LastComments in names and numbers.
            /// </summary>
            public enum Errors
            {
                ReplayNotFound = 1,
                CommentNotFound = 2,
                EntityMismatch = 3,
            }

        }

        private sealed class Validator : AbstractRequestValidator<PreviousComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.previousComments");
                RuleFor(_ => _.replayId).NotEmpty();
                // Required here; NotEmpty turns null, "" and whitespace-only ids into failures.
                RuleFor(_ => _.lastAvailableCommentId).NotEmpty();
                // Example: count 1 passes; count 0 or -3 fails.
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
