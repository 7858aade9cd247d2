using System;

namespace Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto
{
    /// <summary>
    /// A video picked from the library: where it is on the device, its size in bytes and its length.
    /// </summary>
    public class PickedVideoData
    {
        public Uri LocalUrl { get; set; }

        public long FileSize { get; set; }

        public double DurationInSeconds { get; set; }

        /// <summary>The length as a player shows it, e.g. "1:30".</summary>
        public string Duration { get; set; }

        public bool Cancelled { get; set; }
    }
}
