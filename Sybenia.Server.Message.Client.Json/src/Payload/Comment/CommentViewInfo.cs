/*
 * Describes one comment. It carries text split into typed parts, timestamps, like and reply
 * counts, content and author ids, a referenced comment id, mentioned user ids, a
 * randomLikingUserIds list and a viewer-liked flag.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Comment
{
    public class CommentViewInfo
    {
        public string id;
        public List<TextStructurePart> textParts;
        public int createdAt;
        public int updatedAt;
        public int likesCount;
        public string contentId;
        public string authorId;
        public List<string> randomLikingUserIds;
        public string referencedCommentId;
        public List<string> mentionedUserIds;
        public bool hasViewerLiked;
        public int repliesCount;
    }
}
