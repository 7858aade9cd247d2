/*
 * Tests DeviceHelper's Android permission and display helpers. Each test sets the SDK level,
 * permission denials and screen density first, then reads what the helper answers or requests. A
 * permission check passes on API 22 even when the camera is denied. A request drops null entries
 * and is never sent when empty or below API 23. ExecuteWhenPermissionsGrantedAsync runs its action
 * once the permissions hold, and fails the call if they stay denied. DroidTest resets the device
 * state before and after each test.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.Content.PM;
using Android.OS;
using X.Forms.Droid.Helpers;
using Xunit;

namespace Sybenia.Tests.XFormsDroid
{
    /// <summary>
    /// DroidTest replaces X.Forms' framework statics and restores them on dispose, so this class
    /// must share the serial X.Forms collection.
    /// </summary>
    [Collection("XForms")]
    public class DeviceHelperTests : DroidTest
    {
        static readonly string[] CameraAndStorage = { Manifest.Permission.Camera, Manifest.Permission.WriteExternalStorage };

        [Theory]
        [InlineData(28, false, true)]
        [InlineData(28, true, false)]
        [InlineData(22, true, true)] // below API 23 permissions come with the install
        public void PermissionChecksAnswerAsTheDeviceWasSet(int sdk, bool cameraDenied, bool granted)
        {
            // Set per case; Dispose puts it back to API 28.
            Build.VERSION.SdkInt = (BuildVersionCodes)sdk;
            if (cameraDenied)
            {
                DevicePermissions.Deny(Manifest.Permission.Camera);
            }

            var activity = new AppActivity();

            Assert.Equal(granted, DeviceHelper.IsPermissionGranted(activity, Manifest.Permission.Camera));
            Assert.Equal(granted, DeviceHelper.AllPermissionsGranted(CameraAndStorage, activity));
            // An empty list counts as not granted, at every SDK level and with every denial.
            Assert.False(DeviceHelper.AllPermissionsGranted(new string[0], activity));
        }

        [Fact]
        public void ARequestGoesOutWithoutItsNullEntriesAndOnlyFromApi23()
        {
            var activity = new AppActivity();

            // The null entry is dropped, so this request goes out for the camera alone.
            DeviceHelper.RequestPermission(activity, new[] { Manifest.Permission.Camera, null }, "camera");
            // An empty list sends no request.
            DeviceHelper.RequestPermission(activity, new string[0], "nothing");
            Build.VERSION.SdkInt = (BuildVersionCodes)22;
            // At API 22 no request is sent, so exactly one request, the camera-only one, is
            // recorded.
            DeviceHelper.RequestPermission(activity, CameraAndStorage, "old device");

            var request = Assert.Single(DevicePermissions.Requests);
            Assert.Equal(new[] { Manifest.Permission.Camera }, request.Permissions);
            // The helper sends its requests under request code 101.
            Assert.Equal(101, request.RequestCode);
        }

        [Fact]
        public async Task TheActionRunsOnceGrantedAndTheFailureActionNever()
        {
            var activity = new AppActivity();
            int done = 0, failed = 0;

            // With everything granted, the action runs immediately and the call returns true.
            Assert.True(await DeviceHelper.ExecuteWhenPermissionsGrantedAsync(() => done++, activity, CameraAndStorage, () => failed++));
            Assert.Equal((1, 0), (done, failed));

            DevicePermissions.Deny(Manifest.Permission.Camera);
            var waiting = DeviceHelper.ExecuteWhenPermissionsGrantedAsync(() => done++, activity, CameraAndStorage, () => failed++);
            // A single denied permission makes the helper request the whole list, not just the
            // missing one.
            Assert.Equal(CameraAndStorage, DevicePermissions.Requests.Last().Permissions);
            Assert.Equal(1, done);
            // Granting while the call waits lets it complete: the action runs once, the failure
            // action never.
            DevicePermissions.Grant(Manifest.Permission.Camera);

            Assert.True(await Within(waiting));
            Assert.Equal((2, 0), (done, failed));
        }

        [Fact]
        public async Task APermissionStillDeniedAfterEightSecondsFailsTheCall()
        {
            var activity = new AppActivity();
            int done = 0, failed = 0;
            DevicePermissions.Deny(Manifest.Permission.Camera);

            var waiting = DeviceHelper.ExecuteWhenPermissionsGrantedAsync(() => done++, activity, CameraAndStorage, () => failed++);

            // Allows 15 seconds, more than the time limit in the test's name, so the helper's own
            // time-out ends the call with false.
            Assert.False(await waiting.WaitAsync(TimeSpan.FromSeconds(15)));
            Assert.Equal((0, 1), (done, failed));
        }

        [Fact]
        public void DpAndPixelsConvertAtTheSystemDensity()
        {
            Android.Content.Res.Resources.System.DisplayMetrics.Density = 2f;
            var activity = new AppActivity();

            Assert.Equal(2f, DeviceHelper.Density);
            // At density 2, 10.5 dp becomes 21 px.
            Assert.Equal(21, 10.5.ConvertDpToPixels());
            // 10.3 dp times 2 is 20.6 px, and the result is 20, so the fraction is cut off rather
            // than rounded.
            Assert.Equal(20, DeviceHelper.ConvertDpToPixels(10.3));
            // Converting back divides by the density: 21 / 2 = 10.5 dp.
            Assert.Equal(10.5f, DeviceHelper.ConvertPxToDp(21));
            // The stand-in screen is 1920 px high and its navigation bar 48 dp, at density 3.
            Assert.Equal(960, DeviceHelper.GetRealDisplayHeight(activity));
            Assert.Equal(72, DeviceHelper.GetBottomNavigationBarHeight(activity));
        }
    }
}
