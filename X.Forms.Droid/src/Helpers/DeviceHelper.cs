/*
 * Checks and requests Android runtime permissions, and converts display sizes between pixels and
 * density-independent units. Below Marshmallow, permissions are granted at install, so every check
 * reports granted and no request is made. ExecuteWhenPermissionsGrantedAsync uses
 * AllPermissionsGranted to check; while permissions are still missing, it calls RequestPermission
 * and polls again, then runs the success or failure callback. A static one-slot semaphore makes
 * overlapping calls to it take turns. The display helpers divide by the system density, so their
 * results are in dp.
 */
namespace X.Forms.Droid.Helpers
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Android.OS;
    using Android.Support.Annotation;
    using Android.Support.V7.App;

    public static class DeviceHelper
    {
        /// <summary>
        /// Static, so one gate is shared by every caller in the process.
        /// </summary>
        private static readonly SemaphoreSlim _executionSync = new SemaphoreSlim(1);
        /// <summary>
        /// The activity's permission-result callback receives this code back and can use it to tell
        /// this request apart from others.
        /// </summary>
        private const int MY_PERMISSIONS_REQUEST_CODE = 101;
        /// <summary>
        /// Polling interval in milliseconds.
        /// </summary>
        private const int CHECK_PERMISSIONS_PERIOD = 1000;
        /// <summary>
        /// Used twice: in seconds as the gate's timeout, and multiplied by 1000 as the polling
        /// limit in milliseconds.
        /// </summary>
        private const int CHECK_PERMISSIONS_WAIT_TIME = 8;

        /// <summary>
        /// When requestRational is true, shows a dialog first and asks only after OK is tapped;
        /// otherwise it asks at once. The user's answer arrives later through the activity, not
        /// from this method.
        /// </summary>
        public static void RequestPermission(AppCompatActivity activity, string[] requestedPermissions, string requestMessage, bool requestRational = false)
        {
            // Request permission only if the SDK is Marshmallow or newer.
            if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M)
            {
                return;
            }

            // Check if need to request permissions.
            if (requestedPermissions == null || requestedPermissions.Length == 0)
            {
                return;
            }

            // Remove null entries from string array.
            var permissions = requestedPermissions.Where(item => item != null).ToArray();
            if (requestRational)
            {
                var builder = new AlertDialog.Builder(activity);
                builder.SetMessage($"Permission to access {requestMessage} is required for this Sybenia.")
                    .SetTitle("Permission required");
                builder.SetPositiveButton("OK",
                    (sender, e) =>
                        {
                            // Runs only in the OK click handler, because the dialog has no other
                            // button that requests.
                            activity.RequestPermissions(permissions, MY_PERMISSIONS_REQUEST_CODE);
                        });

                var dialog = builder.Create();
                dialog.Show();
            }
            else
            {
                activity.RequestPermissions(permissions, MY_PERMISSIONS_REQUEST_CODE);
            }
        }

        [MainThread]
        public static bool IsPermissionGranted(Android.Content.Context context, string permission)
        {
            if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M)
            {
                return true;
            }

            // Check if the current permission is granted
            Android.Content.PM.Permission check = context.CheckSelfPermission(permission);

            // Return whether the current permission is granted or not.
            return check == Android.Content.PM.Permission.Granted;
        }

        /// <summary>
        /// A null or empty list returns false, so asking for nothing counts as not granted;
        /// otherwise the check stops at the first missing permission.
        /// </summary>
        public static bool AllPermissionsGranted(string[] permissions, Android.Content.Context context)
        {
            // Check if any permissions are required.
            if (permissions == null || permissions.Length == 0)
            {
                return false;
            }

            foreach (var permission in permissions)
            {
                if (!IsPermissionGranted(context, permission))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Waits up to 8 seconds for the gate and continues even if it was not acquired. While
        /// permissions are missing it re-requests every second for up to 8 seconds; still missing
        /// then, it fails.
        /// </summary>
        public static async Task<bool> ExecuteWhenPermissionsGrantedAsync(Action actionSussecc, Android.Content.Context context, string[] permissions, Action actionFailed = null)
        {
            var isEntered = await _executionSync.WaitAsync(TimeSpan.FromSeconds(CHECK_PERMISSIONS_WAIT_TIME));
            bool isSuccess = false;
            if (AllPermissionsGranted(permissions, context))
            {
                actionSussecc?.Invoke();
                isSuccess = true;
            }
            else
            {
                var waited = 0;
                do
                {
                    // The request is repeated on every pass. The empty message is never shown,
                    // because this call asks for no rationale dialog.
                    RequestPermission(context as AppCompatActivity, permissions, string.Empty);
                    await Task.Delay(CHECK_PERMISSIONS_PERIOD);
                    // The counter adds up only the delays, so with 1000 ms steps and an 8000 ms
                    // limit the loop makes at most 8 passes; after the eighth, waited is 8000 and
                    // the condition ends the loop.
                    waited += CHECK_PERMISSIONS_PERIOD;
                    isSuccess = AllPermissionsGranted(permissions, context);
                }
                while (!isSuccess && waited < CHECK_PERMISSIONS_WAIT_TIME * 1000);

                // When the gate was entered, this action runs while it is still held, so the
                // action finishes before another caller starts.
                if (isSuccess)
                    actionSussecc?.Invoke();
            }

            // Released only when the wait acquired it, so the count never rises above one.
            if (isEntered)
                _executionSync.Release();
            // The failure callback runs only after the gate has been released.
            if (!isSuccess)
            {
                actionFailed?.Invoke();
            }
            return isSuccess;
        }

        /// <summary>
        /// GetRealMetrics counts the full screen, including system bars, and the pixels are divided
        /// by the system density; for example, 1920 px at density 3 gives 640 dp.
        /// </summary>
        public static double GetRealDisplayHeight(AppCompatActivity activity)
        {
            var realMetrics = new Android.Util.DisplayMetrics();
            activity.WindowManager.DefaultDisplay.GetRealMetrics(realMetrics);

            var density = Android.Content.Res.Resources.System.DisplayMetrics.Density;
            // Height
            var realHeightInDp = (float)realMetrics.HeightPixels / density;

            return realHeightInDp;
        }

        public static double GetBottomNavigationBarHeight(Android.Content.Context context)
        {
            var resources = context.Resources;
            // GetIdentifier returns 0 when the platform has no such dimension resource, which
            // makes this method return 0.
            var identifier = resources.GetIdentifier("navigation_bar_height", "dimen", "android");
            if (identifier > 0)
            {
                var density = Android.Content.Res.Resources.System.DisplayMetrics.Density;
                // Converts the resource's pixel size to dp; for example, 144 px at density 3 gives
                // 48.
                var realHeightInDp = (float)resources.GetDimensionPixelSize(identifier) / density;
                return realHeightInDp;
            }

            return 0;
        }

        /// <summary>
        /// Read from the system resources on each access.
        /// </summary>
        public static float Density => Android.Content.Res.Resources.System.DisplayMetrics.Density;

        public static Android.Util.DisplayMetrics DisplayMetrics => Android.Content.Res.Resources.System.DisplayMetrics;

        public static int ConvertDpToPixels(this double dpValue)
        {
            // The cast truncates toward zero; for example, 10.5 dp at density 2.75 is 28.875,
            // which becomes 28 px.
            return (int)(dpValue * Density);
        }

        public static float ConvertPxToDp(float px)
        {
            // Does not round; for example, 84 px at density 2.625 gives 32 dp.
            return px / Density;
        }
    }
}
