// Stand-in for Mono.Android's Android.Util.DisplayMetrics (no Android here): plain values set and read back.
namespace Android.Util
{
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }

        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }

        /// <summary>
        /// The stand-in device's screen: 1080 x 1920 pixels at density 3 (360 x 640 dp).
        /// </summary>
        public static DisplayMetrics StandInScreen()
        {
            return new DisplayMetrics { Density = 3f, WidthPixels = 1080, HeightPixels = 1920 };
        }
    }
}
