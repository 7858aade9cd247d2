// Stand-in for Mono.Android's Intent type, action and chooser (no Android here).
namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        /// <summary>The MIME type of the data asked for, e.g. "image/*".</summary>
        public string Type { get; private set; }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        /// <summary>An intent that lets the user pick the app to handle the target; the target is its ExtraIntent.</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
        }
    }
}
