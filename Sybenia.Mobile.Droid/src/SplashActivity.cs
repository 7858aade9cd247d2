/*
 * Launcher activity that shows the splash theme and forwards straight away to MainActivity. It
 * copies the incoming intent's data URI, so links and custom schemes that open the app reach
 * MainActivity's intent handling.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Sybenia.Mobile.Droid.Services.Pushwoosh;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Sybenia.Mobile.Droid
{
    // Declared as launcher and as the handler for browsable view intents: https links with the
    // listed hosts and path prefixes, plus several custom schemes.
    [Activity(
        Label = "Sybenia",
        Icon = "@mipmap/icon",
        MainLauncher = true,
        Theme = "@style/Sybenia.Splash",
        NoHistory = true,
        LaunchMode = LaunchMode.Standard,
    ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Intent.ActionView },
               Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
               DataSchemes = new[] { "https" },
               DataHosts = new[]
               {
                 "dev.streamapp.example",
                 "staging.streamapp.example",
                 "streamapp.example"
               },
               DataPathPrefixes = new[]
               {
                 "/video",
                 "/broadcast",
                 "/replay"
               })]
    [IntentFilter(new[] { Intent.ActionView },
              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
              DataSchemes = new[]
              {
                 "stg-fab-shop",
                 "fab-shop",
                 "staging.income.sybenia",
                 "income.sybenia"
                                       }
                                   )]
    [IntentFilter(new[] { Intent.ActionView },
               Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
               DataSchemes = new[] { "https" },
               DataHosts = new[]
               {
                 "income.streamapp.example",
                 "staging.income.streamapp.example"
               },
               DataPathPrefixes = new[]
               {
                 "/stripe?status",
                 "/exit",
                 "/video",
                 "/broadcast",
                 "/replay"
               })]
    public class SplashActivity : FormsApplicationActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Intent appIntent = new Intent(this, typeof(MainActivity));
            // Only the data URI is copied, so extras on this intent are not forwarded; a null
            // Intent gives null data.
            appIntent.SetData(Intent?.Data);
            StartActivity(appIntent);

            // Finishing at once, together with NoHistory, means Back from MainActivity never comes
            // back to this screen.
            this.Finish();
        }

        // Back does nothing while the splash is showing.
        public override void OnBackPressed()
        {
        }
    }
}
