/*
 * Defines the request that replaces a replay comment's text with a list of parts. It also holds
 * the reply that carries the updated comment view, the error codes, and a validator run through
 * Validate().
 */
using FluentValidation;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class EditComment : ClientRequest
    {
        public string cmd = "Replay.editComment";

        public string replayId; // UUID (36)
        public string commentId; // UUID (36)
        /// <summary>
        /// An empty list passes validation, since the rule below only demands a non-null value.
        /// </summary>
        public List<TextStructurePart> textParts; // 0-... сущности

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.editCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Replay.editCommentError";

            public enum Errors
            {
                ReplayNotFound = 1,
                CommentNotFound = 2,
                UserNotFound = 3,
                GuestAuth = 4,
                EntityMismatch = 5,
                EditTimePassed = 6,
                AuthorMismatch = 7,
                UserBanned = 8
            }
        }

        private sealed class Validator : AbstractRequestValidator<EditComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Replay.editComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.replayId).NotEmpty();
                // NotNull rather than NotEmpty: a missing textParts fails, but a list with zero
                // parts is accepted.
                RuleFor(_ => _.textParts).NotNull();
            }
        }

        /// <summary>
        /// Built once per type and shared by all instances; its rule set is fixed in the
        /// constructor.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }
    }
}
