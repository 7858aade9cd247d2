/*
 * Checks push registration and pending-push storage in the Pushwoosh services that SdkTest
 * registers in FabIoC for each test. The base constructor fills FabIoC before this class's
 * constructor runs, so Storage resolves to the new StorageService, and the registered flag is
 * reset to false before every test. Registration finishes asynchronously, so the tests poll with
 * WaitUntil. A half-second wait that ends false shows that something did not happen. One test
 * flips the static PushNotificationsManager.ServiceAvailable and puts it back in a finally, so
 * later tests in the collection see an available service.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Pushwoosh;
using Pushwoosh.InApp;
using Pushwoosh.Notification;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.ServicesPlatform.PushNotification;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Services.Pushwoosh;
using Xunit;
using static Sybenia.Tests.XForms.XFormsFixture;

namespace Sybenia.Tests.Droid.Sdks
{
    [Collection("XForms")]
    public class PushTests : SdkTest
    {
        /// <summary>
        /// Storage key of the registered flag; the tests read it to see registration outlive a
        /// service instance.
        /// </summary>
        const string Registered = "IsPushRegistrated";

        /// <summary>
        /// Resolved on every access, from the lazy singleton registered by the SdkTest constructor
        /// of this test instance.
        /// </summary>
        IStorageService Storage => FabIoC.Service<IStorageService>();

        public PushTests()
        {
            Storage.SaveObject(Registered, false);
        }

        [Fact]
        public async Task Registration_is_kept_in_storage_until_unregistered()
        {
            var push = FabIoC.Service<IPushwooshSdkService>();
            push.Registrate("user-5");

            // IsRegistrate turns true only after the asynchronous registration ends, so it is
            // polled rather than read at once.
            Assert.True(await WaitUntil(() => push.IsRegistrate));
            Assert.True(Storage.GetObject<bool>(Registered));
            Assert.Equal("user-5", PushwooshInApp.Instance.UserId);

            // The next launch finds the device registered.
            var nextLaunch = new PushwooshSdkService(Activity);
            // A new service instance reports registered with no wait, from the flag kept in
            // storage.
            nextLaunch.Registrate("user-5");
            Assert.True(nextLaunch.IsRegistrate);

            // UnRegistrate clears IsRegistrate at once, as the next line checks without waiting.
            push.UnRegistrate();
            Assert.False(push.IsRegistrate);
            // The push service's answer to the unregistering does not register the device again.
            Assert.False(await WaitUntil(() => push.IsRegistrate || Storage.GetObject<bool>(Registered), 0.5));
        }

        [Fact]
        public async Task A_registration_that_failed_is_tried_again_on_the_next_call()
        {
            var push = FabIoC.Service<IPushwooshSdkService>();
            // Static and shared by every test in the collection, hence the restore in the finally
            // below.
            PushNotificationsManager.ServiceAvailable = false;
            try
            {
                push.Registrate("user-6");
                Assert.False(await WaitUntil(() => push.IsRegistrate, 0.5));
                Assert.False(Storage.GetObject<bool>(Registered));
            }
            finally
            {
                PushNotificationsManager.ServiceAvailable = true;
            }

            // After the failed attempt no flag was stored, so this call registers again rather
            // than being skipped.
            push.Registrate("user-6");
            Assert.True(await WaitUntil(() => push.IsRegistrate));
        }

        [Fact]
        public void Keeps_the_latest_push_until_it_is_taken()
        {
            var pushData = FabIoC.Service<IPushData>();
            // Two pushes set in a row: only the second is kept.
            pushData.SetPushData(Push("{\"l\":\"/video/1\"}"));
            pushData.SetPushData(Push("{\"l\":\"/broadcast/42\"}"));

            // PeekPushData returns the kept push and clears it, so the second peek gets null.
            Assert.Equal("{\"l\":\"/broadcast/42\"}", pushData.PeekPushData().CustomData);
            Assert.Null(pushData.PeekPushData());
        }

        /// <summary>
        /// The custom data goes in the bundle under "u", which the PushMessage exposes as
        /// CustomData.
        /// </summary>
        static PushMessage Push(string customData)
        {
            var extras = new Bundle();
            extras.PutString("u", customData);
            return new PushMessage(extras);
        }
    }
}
