// Stand-in for AppsFlyer's AppsFlyerLib, v4 API (no AppsFlyer here): what the app set and the events it tracked are
// kept for the host or a test to read, each value as Java holds it (a string, a boxed number or boolean; null when no
// Java value arrived). No conversion data is sent: no listener is called.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Appsflyer
{
    public class AppsFlyerLib : Java.Lang.Object
    {
        readonly List<(string Name, IReadOnlyDictionary<string, object> Values)> events = new List<(string, IReadOnlyDictionary<string, object>)>();

        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        public string AppId { get; private set; }

        public string CustomerUserId { get; private set; }

        public bool DebugLog { get; private set; }

        /// <summary>The dev key tracking was started with, null before StartTracking.</summary>
        public string DevKey { get; private set; }

        public Application TrackedApplication { get; private set; }

        public IReadOnlyList<(string Name, IReadOnlyDictionary<string, object> Values)> TrackedEvents
        {
            get { lock (events) return events.ToArray(); }
        }

        public void SetAppId(string appId) => AppId = appId;

        public void SetCustomerUserId(string id) => CustomerUserId = id;

        public void SetDebugLog(bool shouldEnable) => DebugLog = shouldEnable;

        public void StartTracking(Application application, string key)
        {
            TrackedApplication = application;
            DevKey = key;
        }

        public void TrackEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            var values = eventValues.ToDictionary(p => p.Key, p => p.Value == null ? null : PlainJvm.ValueOf(p.Value.Handle));
            lock (events)
                events.Add((eventName, values));
        }
    }

    public interface IAppsFlyerConversionListener : IJavaObject
    {
        void OnAppOpenAttribution(IDictionary<string, string> p0);

        void OnAttributionFailure(string p0);

        void OnInstallConversionDataLoaded(IDictionary<string, string> p0);

        void OnInstallConversionFailure(string p0);
    }
}
