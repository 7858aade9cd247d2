// Stand-in for Mono.Android's Android.Net.Uri (no Android here): a URI kept as its text, read by System.Uri's parts.
namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;

        protected Uri(string uriString)
        {
            text = uriString;
        }

        public static Uri Parse(string uriString) => uriString == null ? null : new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        System.Uri Parsed => System.Uri.TryCreate(text, System.UriKind.Absolute, out var uri) ? uri : null;

        public string Scheme => Parsed?.Scheme;

        public string Authority => Parsed?.Authority;

        public string Path => Parsed == null ? null : System.Uri.UnescapeDataString(Parsed.AbsolutePath);

        public override string ToString() => text;
    }
}
