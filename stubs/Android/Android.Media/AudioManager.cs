// Stand-in for Mono.Android's Android.Media.AudioManager (no Android here): the stand-in device's volumes, one per
// stream, kept within the stream's steps (0 to 15).
using System;
using System.Collections.Generic;

namespace Android.Media
{
    public partial class AudioManager : Java.Lang.Object
    {
        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int>();

        AudioManager()
        {
        }

        /// <summary>The device's audio service.</summary>
        internal static AudioManager Device { get; } = new AudioManager();

        public int GetStreamMaxVolume(Stream streamType) => 15;

        public int GetStreamVolume(Stream streamType) => volumes.TryGetValue(streamType, out var index) ? index : 0;

        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags)
        {
            volumes[streamType] = Math.Clamp(index, 0, GetStreamMaxVolume(streamType));
        }
    }

    public enum Stream
    {
        Music = 3,
    }

    [Flags]
    public enum VolumeNotificationFlags
    {
        PlaySound = 4,
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string AudioService = "audio";
    }
}
