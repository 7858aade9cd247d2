// Stand-in for Mono.Android's Android.Content.Res.Resources (no Android here): the device's display metrics.
namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public virtual Android.Util.DisplayMetrics DisplayMetrics { get; } = Android.Util.DisplayMetrics.StandInScreen();
    }
}
