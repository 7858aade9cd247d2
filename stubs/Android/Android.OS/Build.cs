// Stand-in for Mono.Android's Android.OS.Build (no Android here): the stand-in device's API level, Android 9 (28)
// unless set otherwise.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Kitkat = 19,
        M = 23,
        P = 28,
    }

    public partial class Build
    {
        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
        }
    }
}
