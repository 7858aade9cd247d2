/*
 * Defines home page section payloads in two forms. Each ContentSection class carries a filter
 * string, the section's items and an optional total count, and passes its own SectionType and the
 * title to the base constructor. The plain Section classes describe a section by id, title and
 * sort settings. SectionPosition places a section id at a position along with its type.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using Sybenia.Server.Message.Client.Json.Current.Payload.Replay;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
    public sealed class LiveBroadcastContentSection : AbstractContentSection
    {
        public string filter;
        public RoomWithProfile[] rooms;
        /// <summary>
        /// Nullable, so the total can be absent.
        /// </summary>
        public int? totalCount;

        /// <summary>
        /// Passing SectionType.LiveBroadcastSection here fixes the section type, so callers supply
        /// only the title, filter, rooms and count.
        /// </summary>
        public LiveBroadcastContentSection(string sectionTitle, string filter, RoomWithProfile[] rooms, int? totalCount) : base(SectionType.LiveBroadcastSection, sectionTitle)
        {
            this.filter = filter;
            this.rooms = rooms;
            this.totalCount = totalCount;
        }
    }

    public sealed class LiveBroadcastSection
    {
        public int id;
        public string title;
        /// <summary>
        /// Qualified as Broadcast.SortBy because PlayerVideo and Replay also declare a SortBy.
        /// </summary>
        public Broadcast.SortBy type;
    }

    public sealed class PlayerVideoContentSection : AbstractContentSection
    {
        public string filter;
        public VideoWithProfile[] videos;
        public int? totalCount;

        public PlayerVideoContentSection(string sectionTitle, string filter, VideoWithProfile[] videos, int? totalCount) : base(SectionType.PlayerVideoSection, sectionTitle)
        {
            this.filter = filter;
            this.videos = videos;
            this.totalCount = totalCount;
        }
    }

    public sealed class PlayerVideoSection
    {
        public int id;
        public string title;
        /// <summary>
        /// Nullable, so the section may have no category.
        /// </summary>
        public int? categoryId;
        public SortOrder sortOrder;
        public PlayerVideo.SortBy sortBy;
    }

    public sealed class ReplayBroadcastContentSection : AbstractContentSection
    {
        public string filter;
        public UserRelatedReplayWithProfile[] replays;
        public int? totalCount;

        public ReplayBroadcastContentSection(string sectionTitle, string filter, UserRelatedReplayWithProfile[] replays, int? totalCount) : base(SectionType.ReplayBroadcastSection, sectionTitle)
        {
            this.filter = filter;
            this.replays = replays;
            this.totalCount = totalCount;
        }
    }

    public sealed class ReplayBroadcastSection
    {
        public int id;
        public string title;
        public int? categoryId;
        public SortOrder sortOrder;
        public Replay.SortBy sortBy;
    }

    public sealed class SectionPosition
    {
        public int sectionId;
        public int position;
        public SectionType sectionType;
    }
}
