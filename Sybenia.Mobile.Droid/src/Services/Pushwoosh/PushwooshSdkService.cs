/*
 * Registers the device for push notifications through the Pushwoosh SDK and keeps the outcome in
 * storage, so registration is requested again only while the stored flag is false. Registrate
 * resets the badge, sets the in-app user id, installs a new PushDataManager whose Callback routes
 * the SDK's answer to OnCallbackResult, and posts an "applicationOpened" event. That answer sets
 * IsRegistrate and saves it. UnRegistrate asks the SDK to unregister and clears the flag.
 * PushDataManager also holds one pending push message, which PeekPushData hands out once.
 */
using System;
using Android.Content;
using Pushwoosh;
using Pushwoosh.Badge;
using Pushwoosh.Function;
using Pushwoosh.InApp;
using Pushwoosh.Notification;
using Pushwoosh.Tags;
using X.Forms.Core.Framework;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.ServicesPlatform.PushNotification;

namespace Sybenia.Mobile.Droid.Services.Pushwoosh
{
    public class PushwooshSdkService : IPushwooshSdkService
    {
        /// <summary>
        /// The storage key, spelled as stored; changing it would make existing installs read the
        /// flag as unset.
        /// </summary>
        private const string IS_PUSH_REGISTRATED = "IsPushRegistrated";

        private readonly Context context;
        private readonly IStorageService storageService;
        PushDataManager callback;

        /// <summary>
        /// Mirrors the stored flag: read in Registrate, then written by the registration callbacks
        /// and by UnRegistrate.
        /// </summary>
        public bool IsRegistrate { get; private set; }

        public PushwooshSdkService(Context context)
        {
            this.context = context;
            this.storageService = FabIoC.Service<IStorageService>();
        }


        public void Registrate(string userId)
        {
            // Every exception is logged and swallowed, so callers never see SDK failures, and
            // IsRegistrate may keep its previous value.
            try
            {
                PushwooshBadge.BadgeNumber = 0;

                PushwooshInApp.Instance.UserId = userId;


                // The callback is replaced on each call.
                callback = new PushDataManager();
                callback.Callback = OnCallbackResult;

                IsRegistrate = storageService.GetObject<bool>(IS_PUSH_REGISTRATED);

                // When the stored flag is already true, no registration request is sent, and
                // OnCallbackResult is not reached through this call.
                if (!IsRegistrate)
                {
                    PushNotificationsManager.Instance.RegisterForPushNotifications(callback);
                }

                // Posted on every call, whether or not a registration request was sent.
                PushwooshInApp.Instance.PostEvent("applicationOpened", new TagsBundle.Builder()
                                                                            .PutString("attribute", "value")
                                                                            .Build());



            }
            catch (Exception ex)
            {
                Logger.DebugLogAsync(ex.ToString());
            }
        }

        public void UnRegistrate()
        {
            try
            {
                // No callback: the registration one would take the SDK's answer for a registration.
                PushNotificationsManager.Instance.UnregisterForPushNotifications(null);
            }
            catch (Exception ex)
            {
                Logger.DebugLogAsync(ex.ToString());
            }
            // Outside the try, so the flag is cleared and saved as false even when the SDK call
            // threw.
            storageService.SaveObject<bool>(IS_PUSH_REGISTRATED, IsRegistrate = false);
        }

        void OnCallbackResult(Result result)
        {
            if (result.IsSuccess)
            {
                // On success the SDK's Data is cast to string as the registration id; on failure
                // its Exception text is passed instead.
                OnRegisteredSuccess((string)result.Data);
            }
            else {
                OnRegisteredError(result.Exception.ToString());
            }
        }

        void OnRegisteredSuccess(string registrationId)
        {
            storageService.SaveObject<bool>(IS_PUSH_REGISTRATED, IsRegistrate = true);
        }


        void OnRegisteredError(string errorText)
        {
            storageService.SaveObject<bool>(IS_PUSH_REGISTRATED, IsRegistrate = false);
        }
    }

    /// <summary>
    /// Process is the SDK's ICallback entry point; Callback must be set before the SDK calls it,
    /// since it is invoked without a null check.
    /// </summary>
    public class PushDataManager : Java.Lang.Object, ICallback, IPushData
    {
        public Action<Result> Callback { get; set; }

        PushMessage localPushMessage;

        public void Process(Result result)
        {
            Callback(result);
        }


        #region IPushData implementation

        public void SetPushData(PushMessage pushMessage)
        {
            localPushMessage = pushMessage;
        }

        /// <summary>
        /// Hands out the stored message once and clears it, so a second call returns null until
        /// SetPushData stores another.
        /// </summary>
        public PushMessage PeekPushData()
        {
            PushMessage tempPushData = localPushMessage;
            localPushMessage = null;
            return tempPushData;
        }

        #endregion
    }


}
