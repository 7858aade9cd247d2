/*
 * Base of the SDK tests: it builds one MainActivity per test instance and registers the app's
 * platform services in FabIoC against it. It also gives helpers that read the Java calls recorded
 * in PlainJvm.Calls. The base constructor runs before a derived constructor, so derived
 * constructors and test methods can resolve these services. Some registrations build their service
 * now; DeviceInfo, Storage and Red5 are built on their first resolve.
 */
using System;
using System.Globalization;
using System.Linq;
using Java.Interop;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.Services.Users;
using Sybenia.Mobile.Core.ServicesPlatform.AppsFlyerSdk;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.ServicesPlatform.PushNotification;
using Sybenia.Mobile.Core.ServicesPlatform.TormeMexSdk;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Services.AppsFlyerSdk;
using Sybenia.Mobile.Droid.Services.DeviceInfo;
using Sybenia.Mobile.Droid.Services.FacebookSdk;
using Sybenia.Mobile.Droid.Services.Pushwoosh;
using Sybenia.Mobile.Droid.Services.Red5;
using Sybenia.Mobile.Droid.Services.TormeMexSdk;

namespace Sybenia.Tests.Droid.Sdks
{
    /// <summary>
    /// The SDK services as the app has them: a MainActivity, and FabIoC filled as AppServices.Register fills it.
    /// </summary>
    public abstract class SdkTest
    {
        /// <summary>
        /// The one activity passed to every service below; each test instance gets a new one.
        /// </summary>
        protected readonly MainActivity Activity = new MainActivity();

        protected SdkTest()
        {
            // Eager registrations construct the service with the activity right here, while the
            // lazy ones below wait for the first FabIoC.Service call.
            FabIoC.RegisterSingleton(new TormeMexSdkServiceVersion33(Activity), typeof(ITormeMexSdkService));
            FabIoC.RegisterSingleton(new FacebookLoginService(Activity), typeof(IFacebookLoginService));
            FabIoC.RegisterSingleton(new AppsFlyerSdkService(Activity), typeof(IAppsFlyerSdkService));
            // The factory runs on first resolve, so a test that never asks for IDeviceInfoService
            // never builds it.
            FabIoC.RegisterSingletonLazy(() => new DeviceInfoService(Activity), typeof(IDeviceInfoService));
            FabIoC.RegisterSingletonLazy(() => new StorageService(Activity), typeof(IStorageService));
            FabIoC.RegisterSingletonLazy(() => new Red5Service(), typeof(IRed5Service));
            FabIoC.RegisterSingleton(new PushwooshSdkService(Activity), typeof(IPushwooshSdkService));
            FabIoC.RegisterSingleton(new PushDataManager(), typeof(IPushData));
        }

        /// <summary>The calls of that member that reached Java since the mark (a count of PlainJvm.Calls).</summary>
        protected static JavaCall[] Since(int mark, string member)
        {
            // The mark is PlainJvm.Calls' count taken earlier; Skip drops the calls made before
            // it, then only those of the member are kept. With a mark of 3 and 5 recorded calls,
            // only the last 2 are looked at.
            return PlainJvm.Calls.Skip(mark).Where(c => c.Member == member).ToArray();
        }

        /// <summary>A call as "member(arg, ...)", an object argument as @handle.</summary>
        protected static string Show(JavaCall call)
        {
            // A null argument shows as "null", an IntPtr handle as "@" plus its value, anything
            // else by invariant culture. A call of m with "a", null and handle 42 shows as "m(a,
            // null, @42)".
            return call.Member + "(" + string.Join(", ", call.Args.Select(a => a == null ? "null" : a is IntPtr h ? "@" + h : Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
        }
    }
}
