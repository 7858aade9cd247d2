/*
 * Defines the request that rewrites a comment's text parts inside a review, with its replies.
 * Validate sends the object to a shared static validator that checks the command string, a
 * non-blank commentId and reviewId, and a present textParts list. OnSuccess returns a
 * CommentViewInfo, and OnError lists the reasons an edit can be refused.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class EditComment : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.editComment";
        public string reviewId;
        public string commentId;
        public List<TextStructurePart> textParts;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<EditComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.editComment");
                RuleFor(_ => _.commentId).NotEmpty();
                RuleFor(_ => _.reviewId).NotEmpty();
                // Only null fails here, and an empty list passes the validator.
                RuleFor(_ => _.textParts).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.editCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Members are numbered 1 through 8, with EditTimePassed at 6 and UserBanned at 8.
                /// </summary>
                ReviewNotExists = 1,
                CommentNotFound,
                UserNotFound,
                GuestAuth,
                EntityMismatch,
                EditTimePassed,
                AuthorMismatch,
                UserBanned
            }

            public string cmd = "PlayerVideoReview.editCommentError";
        }
    }
}
