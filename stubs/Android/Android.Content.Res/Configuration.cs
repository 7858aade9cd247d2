// Stand-in for Mono.Android's Android.Content.Res.Configuration (no Android here): plain, the device's orientation.
namespace Android.Content.Res
{
    public partial class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }
}
