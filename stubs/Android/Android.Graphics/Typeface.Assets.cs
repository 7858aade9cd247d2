// Stand-in for Mono.Android's Typeface.CreateFromAsset (no Android here): the typeface keeps the asset path it was
// made from; no font file ships, so nothing is read.
using Android.Content.Res;

namespace Android.Graphics
{
    public partial class Typeface
    {
        /// <summary>The asset the typeface was made from; null for the default one.</summary>
        public string Asset { get; private set; }

        /// <summary>A new typeface on each call, as on Android.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            return new Typeface { Asset = path };
        }
    }
}
