/*
 * Describes the JSON request that adds a comment to a replay, along with its validator and its
 * success and error replies. Validate hands the request to one Validator that is built once for
 * the class. On success, the reply returns the comment's CommentViewInfo. On failure, OnError
 * reports one of its numbered Errors codes.
 */
using FluentValidation;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.Replay
{
    public sealed class AddComment : ClientRequest
    {
        /// <summary>
        /// Built once when the class is initialized and reused by every Validate call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Replay.addComment";
        public string replayId;
        public List<TextStructurePart> textParts;
        public string referencedCommentId;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<AddComment>
        {
            public Validator()
            {
                RuleFor(@_ => @_.cmd).Equal("Replay.addComment");

                // NotNull lets an empty string through, so only a missing id fails this rule.
                RuleFor(@_ => @_.replayId).NotNull();

                // An empty list passes this rule. This validator adds no rule for
                // referencedCommentId, so that field may be null.
                RuleFor(@_ => @_.textParts).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Replay.addCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                ReplayNotFound = 1,
                ReferencedCommentNotFound = 2,
                UserNotFound = 3,
                GuestAuth = 4,
                EntityMismatch = 5,
                CommentingDisabled = 6,
                UserBanned = 7
            }

            public string cmd = "Replay.addCommentError";
        }
    }
}
