using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using X.Forms.Core;
using X.Forms.Droid;
using Xamarin.InAppBilling;
using Xunit;
using XFramework = X.Forms.Core.Framework.Framework;

namespace Sybenia.Tests.XFormsDroid
{
    /// <summary>The app's activity as MainActivity is to X.Forms.Droid: it hands its results to Infrastructure.</summary>
    public class AppActivity : AppCompatActivity
    {
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            Infrastructure.OnActivityResult(requestCode, resultCode, data);
        }
    }

    /// <summary>
    /// Infrastructure.Initialize replaces X.Forms' statics, so these tests share X.Forms' collection and put back its
    /// start afterwards. Each test gets a fresh stand-in device (its own storage folder, all permissions granted,
    /// API 28, density 3) and an empty stand-in Play store. Each test class names the collection itself.
    /// </summary>
    public abstract class DroidTest : IDisposable
    {
        const string StorageSetting = "SYBENIA_EXTERNAL_STORAGE";
        static readonly FieldInfo domainField = typeof(XFramework).GetField("mAppDomain", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object domain = domainField.GetValue(null);
        readonly XILogger logger = XFramework.Logger;
        readonly XIStore store = XFramework.Store;

        protected DroidTest()
        {
            Storage = Path.Combine(Path.GetTempPath(), "sybenia-droid-" + Guid.NewGuid().ToString("N"));
            System.Environment.SetEnvironmentVariable(StorageSetting, Storage);
            DevicePermissions.Reset();
            StandInPlayStore.Reset();
        }

        protected string Storage { get; }

        public void Dispose()
        {
            XFramework.Initialize((XIAppDomain)domain, logger, store);
            System.Environment.SetEnvironmentVariable(StorageSetting, null);
            DevicePermissions.Reset();
            StandInPlayStore.Reset();
            Build.VERSION.SdkInt = BuildVersionCodes.P;
            Android.Content.Res.Resources.System.DisplayMetrics.Density = 3f;
            if (Directory.Exists(Storage))
            {
                Directory.Delete(Storage, true);
            }
        }

        protected static Task<T> Within<T>(Task<T> task) => task.WaitAsync(TimeSpan.FromSeconds(5));
    }
}
