// Stand-in for Pushwoosh's in-app parts, badge and tags (no push service here): the user id, the badge number and the
// events posted are kept, in order, for the host or a test to read; a push message carries its custom data ("u").
using System.Collections.Generic;
using Android.OS;
using Pushwoosh.Tags;

namespace Pushwoosh.InApp
{
    public class PushwooshInApp : Java.Lang.Object
    {
        readonly List<(string Name, TagsBundle Attributes)> events = new List<(string, TagsBundle)>();

        public static PushwooshInApp Instance { get; } = new PushwooshInApp();

        public string UserId { get; set; }

        public IReadOnlyList<(string Name, TagsBundle Attributes)> PostedEvents
        {
            get { lock (events) return events.ToArray(); }
        }

        public void PostEvent(string @event, TagsBundle attributes)
        {
            lock (events)
                events.Add((@event, attributes));
        }
    }
}

namespace Pushwoosh.Badge
{
    public static class PushwooshBadge
    {
        public static int BadgeNumber { get; set; }
    }
}

namespace Pushwoosh.Tags
{
    public class TagsBundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> strings;

        TagsBundle(Dictionary<string, string> strings)
        {
            this.strings = strings;
        }

        public string GetString(string key) => strings.TryGetValue(key, out var value) ? value : null;

        public class Builder : Java.Lang.Object
        {
            readonly Dictionary<string, string> strings = new Dictionary<string, string>();

            public Builder PutString(string key, string value)
            {
                strings[key] = value;
                return this;
            }

            public TagsBundle Build() => new TagsBundle(new Dictionary<string, string>(strings));
        }
    }
}

namespace Pushwoosh.Notification
{
    /// <summary>A push as it arrived: its extras, with the custom data the sender attached under "u".</summary>
    public class PushMessage : Java.Lang.Object
    {
        readonly Bundle extras;

        public PushMessage(Bundle extras)
        {
            this.extras = extras;
        }

        public string CustomData => extras.GetString("u");
    }
}
