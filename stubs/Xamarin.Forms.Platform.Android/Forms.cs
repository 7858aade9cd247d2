// Stand-in for Xamarin.Forms.Platform.Android's Forms (the real one needs Android).
using Android.Content;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    /// <summary>
    /// Init gives Device its platform services, a main thread and the device's screen.
    /// </summary>
    public static partial class Forms
    {
        static readonly object sync = new object();
        static MainLooper looper;

        public static Context Context { get; private set; }

        /// <summary>
        /// Sets Device.PlatformServices (main thread loop, timers) and Device.Info (from the activity's
        /// display metrics). The main thread is started once and kept for later calls.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            lock (sync)
            {
                if (looper == null)
                {
                    looper = new MainLooper();
                }
            }

            Context = activity;
            Device.PlatformServices = new AndroidPlatformServices(looper);
            Device.Info = new AndroidDeviceInfo(activity);
            Register();
        }
    }
}
