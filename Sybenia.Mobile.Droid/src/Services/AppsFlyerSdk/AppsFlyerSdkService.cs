/*
 * Wraps the AppsFlyer SDK singleton for Android. Start checks both keys, sets the app id, applies
 * any customer id stored earlier, turns on debug logging and starts tracking against the
 * MainActivity's Application. Events go through SendEvent. The class also acts as the SDK's
 * conversion listener, which the Java.Lang.Object base makes possible: failure and attribution
 * callbacks are only logged, and install conversion data is kept as text in ConvertionData.
 */
using Com.Appsflyer;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Sybenia.Mobile.Core.ServicesPlatform.AppsFlyerSdk;
using Java.Lang;
using X.Forms.Core.Framework;

namespace Sybenia.Mobile.Droid.Services.AppsFlyerSdk
{
    public class AppsFlyerSdkService : Java.Lang.Object, IAppsFlyerSdkService, IAppsFlyerConversionListener
    {
        private readonly Context context;
        /// <summary>
        /// Stays null until OnInstallConversionDataLoaded runs.
        /// </summary>
        public string ConvertionData { get; private set; }

        public string CustomerUserId { get; private set; }

        public AppsFlyerSdkService(Context context)
        {
            this.context = context;
        }

        public void Start(string devKey, string appId)
        {
            // Empty strings are rejected the same way as null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(devKey))
                throw new ArgumentNullException(nameof(devKey));

            if (string.IsNullOrEmpty(appId))
                throw new ArgumentNullException(nameof(appId));

            AppsFlyerLib.Instance.SetAppId(appId);
            // A customer id set through SetCustomerID before Start is applied here, so the order
            // of the two calls does not matter.
            if (!string.IsNullOrEmpty(CustomerUserId))
                AppsFlyerLib.Instance.SetCustomerUserId(CustomerUserId);
            AppsFlyerLib.Instance.SetDebugLog(true);
            AppsFlyerLib.Instance.StartTracking((context as MainActivity).Application, devKey);
        }

        public void SetCustomerID(string id)
        {
            CustomerUserId = id;
            // The id is forwarded at once as well as stored, so calling this after Start also
            // reaches the SDK.
            AppsFlyerLib.Instance.SetCustomerUserId(id);
        }

        public void SendEvent(string eventName, Dictionary<string, object> param)
        {
            var parameters = new Dictionary<string, Java.Lang.Object>();
            // Strings, numbers and booleans are boxed as Java values; anything else must already be
            // a Java object or it becomes null.
            foreach (var p in param)
                parameters.Add(p.Key, p.Value switch
                {
                    string s => s,
                    int i => i,
                    long l => l,
                    float f => f,
                    double d => d,
                    bool b => b,
                    _ => p.Value as Java.Lang.Object
                });

            AppsFlyerLib.Instance.TrackEvent(context,
                eventName, parameters);
        }

        public void OnAppOpenAttribution(IDictionary<string, string> p0)
        {
            Logger.DebugLogAsync(("OnAppOpenAttribution = " + p0));
        }

        public void OnAttributionFailure(string p0)
        {
            Logger.DebugLogAsync(("OnAttributionFailure = " + p0));
        }

        public void OnInstallConversionDataLoaded(IDictionary<string, string> p0)
        {
            // Every key/value pair of the conversion data is kept, in the SDK's order.
            ConvertionData = string.Join(", ", p0.Select(convData => $"{convData.Key} = {convData.Value}"));
        }

        public void OnInstallConversionFailure(string p0)
        {
            Logger.DebugLogAsync(("OnInstallConversionFailure = " + p0));
        }
    }
}
