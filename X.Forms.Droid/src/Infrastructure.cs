namespace X.Forms.Droid
{
    using Android.App;
    using Android.Content;
    using X.Forms.Core;
    using X.Forms.Core.Framework;

    /// <summary>
    /// Boots X.Forms on Android: the process's domain, a logger writing to device storage and the in-app store go to
    /// Framework.Initialize. The activity must forward its results through OnActivityResult, or purchases never finish.
    /// </summary>
    public static class Infrastructure
    {
        private static XStore store;

        public static void Initialize(Activity activity)
        {
            store = new XStore(activity);

            Framework.Initialize(new XAppDomain(), new XLogger(new XStorageWriter(activity)), store);
        }

        /// <summary>
        /// Results arriving before Initialize are dropped.
        /// </summary>
        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            store?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
