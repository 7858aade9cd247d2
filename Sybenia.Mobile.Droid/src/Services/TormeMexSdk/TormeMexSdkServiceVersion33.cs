/*
 * Forwards app analytics events and purchase transactions to the Android SDK object returned by
 * DDNA.Inst(). Start runs on the thread pool: it stores the user id, then either initializes the
 * SDK or stops it, and starts it again. While that runs it publishes a TaskCompletionSource in
 * restartSDKTask. SendEvent and SendTransactionEvent await that task if it is set, and drop the
 * event unless the SDK reports started. They build an EventBuilder, add the user id unless it is
 * "guest", convert each custom parameter through GetObject, and record the event. All three public
 * methods are async void, so callers cannot await or observe their completion.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Tormemex.Android.Sdk;
using System.Threading.Tasks;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.ServicesPlatform;
using Sybenia.Mobile.Core.ServicesPlatform.TormeMexSdk;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using X.Forms.Core.Framework;
using EventBuilder = Com.Tormemex.Android.Sdk.EventBuilder;
using ProductBuilder = Com.Tormemex.Android.Sdk.ProductBuilder;

namespace Sybenia.Mobile.Droid.Services.TormeMexSdk
{
    /// <summary>
    /// Bridges the shared analytics contract to the TormeMex Android SDK. Calls made while a start
    /// is in progress wait for it before recording.
    /// </summary>
    public class TormeMexSdkServiceVersion33 : ITormeMexSdkService
    {
        #region Constants

        /// <summary>
        /// Sentinel user id; when localId equals it, events leave out the backendUserID parameter.
        /// </summary>
        private const string GUEST = "guest";

        #endregion

        #region Fields

        private readonly Context context;
        /// <summary>
        /// Fetched from DDNA.Inst() on every access rather than cached in a field.
        /// </summary>
        private DDNA delta => DDNA.Inst();

        /// <summary>
        /// Non-null only while a Start call is running, so senders can wait instead of recording
        /// against a half-restarted SDK; Start clears it on both success and failure.
        /// </summary>
        private TaskCompletionSource<bool> restartSDKTask;

        private string localId;

        #endregion

        #region Properties

        /// <summary>
        /// Queries the SDK on each read instead of keeping a flag here.
        /// </summary>
        public bool IsStarted => delta.Started();

        #endregion

        #region Constructors

        public TormeMexSdkServiceVersion33(Context context)
        {
            // Start casts this to MainActivity to reach the Application, so it needs to be that
            // activity.
            this.context = context;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The caller gets no task back, and the whole body runs inside Task.Run.
        /// </summary>
        public async void Start(string id, string env_key, string collect_url, string engage_url)
        {
           await Task.Run(() =>
            {
                try
                {
                    // Assigned before the pending-start check, so an overlapping Start call still
                    // changes the id that later events attach, even though it does not restart the
                    // SDK.
                    localId = id;
                    Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)}" + " <<< DELTA USER ID: " + localId + ">>>");

                    // A start is already in flight, so this call skips initializing or restarting.
                    if (restartSDKTask != null) return;
                       
                    restartSDKTask = new TaskCompletionSource<bool>();
                    // The first start initializes the SDK with the application and build version.
                    // A later start stops the running SDK first, so StartSDK runs again with the
                    // current id.
                    if (!delta.Started())
                    {
                        Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)}" + " <<< INITIALIZING DELTA >>>");
                        delta.Init((context as MainActivity).Application);
                        delta.SetClientVersion(FabIoC.Service<IDeviceInfoService>().BuildVersion);
                    }
                    else
                    {
                        Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)}" + " <<< RESTARTING DELTA >>>");
                        delta.StopSDK();
                    }

                    // Debug mode and a 5-second background upload interval are applied on every
                    // start, before StartSDK.
                    delta.Settings().SetDebugMode(true);
                    delta.Settings().SetBackgroundEventUploadRepeatRateSeconds(5);
                    delta.StartSDK(env_key, collect_url, engage_url, localId);

                    Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)}" + " TormeMex STARTED -> " + (delta != null) + " " + localId);
					// Completing with true releases any waiting senders; clearing the field
					// afterwards lets the next Start do a full restart.
					restartSDKTask.TrySetResult(true);
					restartSDKTask = null;
                }
                catch (Exception e)
                {
                    e.ToString();
                    Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} INITIALIZING DELTA FAILED :(\n {e.Message}");
                    // Waiters get false, but senders never read the result; they fall through to
                    // their own delta.Started() check.
                    restartSDKTask?.TrySetResult(false);
                    restartSDKTask = null;
                }
            });
        }

        /// <summary>
        /// Waits for any pending start, then drops the event with a log line if the SDK is not
        /// started; any exception is logged and swallowed.
        /// </summary>
        public async void SendEvent(string name, Dictionary<string, object> param)
        {
            try
            {
                // Copied to a local because Start may null the field on another thread between the
                // check and the await.
                var pendingStart = restartSDKTask;
                if (pendingStart != null) await pendingStart.Task;

                if (delta == null)
                {
                    FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} Can't send: DDNA is null"));
                    return;
                }

                if (!delta.Started())
                {
                    FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} Can't send: DDNA is not started"));
                    return;
                }

                var dEvent = new EventBuilder();
                if (localId != GUEST) dEvent.AddParam("backendUserID", localId);
                foreach (var p in param)
                {
                    // When conversion yields null, the key is still added with a null value after
                    // logging.
                    var type = GetObject(p.Value);
                    if (type == null)
                    {
                        FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} SendEvent.Can't cast param to Java.Lang.Object: {p.Value}"));
                    }
                    dEvent.AddParam(p.Key, type);
                }
                    
                delta.RecordEvent(name, dEvent);
            }
            catch (Exception e)
            {
                FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} Can't send event: {e.Message}"));
            }
        }

        /// <summary>
        /// Uses the same wait-and-check as SendEvent but has no outer try. Custom parameters are
        /// caught one at a time, so a throwing AddParam only skips that key.
        /// </summary>
        public async void SendTransactionEvent(Dictionary<string, object> customParams, TransactionParams tParams, TransactionProduct received, TransactionProduct spent)
        {
            var pendingStart = restartSDKTask;
            if (pendingStart != null) await pendingStart.Task;

            if (delta == null)
            {
                FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} Can't send transaction: DDNA is null"));
                return;
            }

            if (!delta.Started())
            {
                FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} Can't send transaction: DDNA is not started"));
                return;
            }

            var pReceived = new ProductBuilder();
            // Received products take the virtual currency when present, else the item, else stay
            // empty; received itself must not be null.
            if (received.VirtualCurrency != null)
            {
                pReceived.AddVirtualCurrency(received.VirtualCurrency.VirtualCurrencyName, received.VirtualCurrency.VirtualCurrencyType, received.VirtualCurrency.VirtualCurrencyAmount);
            }
            else if (received.Item != null)
            {
                pReceived.AddItem(received.Item.ItemName, received.Item.ItemType, received.Item.ItemAmount);
            }

            var pSpent = new ProductBuilder();
            // Both spent and its RealCurrency must be non-null; only real-money spending is
            // reported.
            pSpent.AddRealCurrency(spent.RealCurrency.CurrencyType, spent.RealCurrency.Amount);

            var dEvent = new EventBuilder();
            // transactionServer is always "GOOGLE", and backendUserID follows the same guest rule
            // as SendEvent.
            dEvent.AddParam("transactionName", tParams.TransactionName)
                .AddParam("transactionID", tParams.TransactionID)
                .AddParam("productID", tParams.ProductID)
                .AddParam("transactionType", tParams.TransactionType)
                .AddParam("transactionReceipt", tParams.TransactionReceipt)
                .AddParam("transactionServer", "GOOGLE")
                .AddParam("productsReceived", pReceived)
                .AddParam("productsSpent", pSpent);
            if (localId != GUEST) dEvent.AddParam("backendUserID", localId);

            foreach (var p in customParams)
            {
                try
                {
                    var type = GetObject(p.Value);
                    if (type == null)
                    {
                        FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} SendTransactionEvent.Can't cast param to Java.Lang.Object: {p.Value}"));
                    }
                    dEvent.AddParam(p.Key, type);
                }
                catch (Exception e)
                {
                    FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(TormeMexSdkServiceVersion33)} Set custom transaction parameter with key {p.Key} error: {e.Message}"));
                }
            }
                
            // Recorded under the fixed event name "transaction", unlike SendEvent, which takes a
            // caller-supplied name.
            delta.RecordEvent("transaction", dEvent);
        }

        /// <summary>
        /// Each listed CLR primitive becomes a Java object through Java.Lang.Object's implicit
        /// conversions. Any other value passes through only if it already is a Java.Lang.Object,
        /// and otherwise yields null. For example, a boxed short 5 matches no case and returns
        /// null, and so does a null input.
        /// </summary>
        private Java.Lang.Object GetObject(object obj)
        {
            switch (obj)
            {
                case string p1:
                    return p1;
                case int i:
                    return i;
                case long l:
                    return l;
                case ulong u:
                    // Reinterpreted without an overflow check: ulong.MaxValue becomes -1, and any
                    // value above long.MaxValue turns negative.
                    return unchecked((long)u);
                case float f:
                    return f;
                case double d:
                    return d;
                case bool b:
                    return b;
            }

            return obj as Java.Lang.Object;
        }

        #endregion
    }
}
