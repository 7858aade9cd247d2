// Stand-in for Mono.Android's Intent action and category names for links (no Android here).
namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
    }
}
