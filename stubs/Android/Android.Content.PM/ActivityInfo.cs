// Stand-in for Mono.Android's activity manifest enums (no Android here): the values the app names.
using System;

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Standard = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        Sensor = 4,
    }
}
