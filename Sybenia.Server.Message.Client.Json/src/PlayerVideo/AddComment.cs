/*
 * Defines the JSON request for posting a comment on a player video, together with its success and
 * error replies. Validate runs one shared validator that checks the command string and requires a
 * video id and a list of text parts. OnSuccess carries the new comment's view data, and OnError
 * reports failures as numbered codes.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public sealed class AddComment : ClientRequest
    {
        public string cmd = "PlayerVideo.addComment";

        public string videoId;
        public List<TextStructurePart> textParts;
        /// <summary>
        /// No rule covers referencedCommentId, so a null value passes validation.
        /// </summary>
        public string referencedCommentId;

        private class Validator : AbstractRequestValidator<AddComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd          ).Equal("PlayerVideo.addComment");
                RuleFor(_ => _.videoId      ).NotNull();
                // NotNull lets an empty text-part list pass, and it lets videoId be an empty
                // string.
                RuleFor(_ => _.textParts    ).NotNull();

            }
        }

        /// <summary>
        /// Built once for the type and reused by every Validate call, instead of being created for
        /// each request.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideo.addCommentOk";

            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.addCommentError";

            public enum Errors
            {
                /// <summary>
                /// The values are explicit, so reordering members keeps their numbers. None is 0,
                /// so a default Errors value matches no named member.
                /// </summary>
                PlayerVideoNotFound            = 1,
                ReferencedCommentNotFound      = 2,
                PlayerNotFound                 = 3,
                GuestAuth                      = 4,
                EntityMismatch                 = 5,
                CommentingDisabled             = 6,
                UserBanned                     = 7,
                NoRights                       = 8,
            }
        }
    }
}
