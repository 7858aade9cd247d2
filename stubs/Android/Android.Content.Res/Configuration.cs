// Stand-in for Mono.Android's Android.Content.Res.Configuration (no Android here): the device configuration a view is
// told of; plain values.
namespace Android.Content.Res
{
    public partial class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; }
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }
}
