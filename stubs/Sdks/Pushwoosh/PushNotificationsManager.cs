// Stand-in for Pushwoosh's PushNotificationsManager (no push service here): registering asks the stand-in device's push
// service for its token and calls back with it on a worker thread, as the SDK does when the service answers;
// unregistering calls back the same way. When the push service can't be reached (ServiceAvailable false) the callback
// gets a failure.
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;
using Pushwoosh.Function;

namespace Pushwoosh
{
    public class PushNotificationsManager : Java.Lang.Object
    {
        static readonly Lazy<string> token = new Lazy<string>(() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant());

        public static PushNotificationsManager Instance { get; } = new PushNotificationsManager();

        /// <summary>Whether the device's push service can be reached; the host or a test may turn it off.</summary>
        public static bool ServiceAvailable { get; set; } = true;

        /// <summary>The device's push token, the same for the whole run.</summary>
        public static string PushToken => token.Value;

        public void RegisterForPushNotifications(ICallback callback)
        {
            Answer(callback, PushToken);
        }

        public void UnregisterForPushNotifications(ICallback callback)
        {
            Answer(callback, null);
        }

        static void Answer(ICallback callback, string data)
        {
            bool available = ServiceAvailable;
            Task.Run(() => callback?.Process(available
                ? new Result(true, data, null)
                : new Result(false, null, new PushwooshException("Push service is not available"))));
        }
    }

    public class PushwooshException : Java.Lang.Exception
    {
        readonly string message;

        public PushwooshException(string message)
            : base(PlainJvm.NewObject("com/pushwoosh/exception/PushwooshException", message), JniHandleOwnership.TransferLocalRef)
        {
            this.message = message;
        }

        public override string Message => message;
    }
}

namespace Pushwoosh.Function
{
    public interface ICallback : IJavaObject
    {
        void Process(Result result);
    }

    /// <summary>How a call to the push service ended: its data on success, its exception on failure.</summary>
    public class Result : Java.Lang.Object
    {
        internal Result(bool isSuccess, Java.Lang.Object data, Java.Lang.Exception exception)
        {
            IsSuccess = isSuccess;
            Data = data;
            Exception = exception;
        }

        public bool IsSuccess { get; }

        public Java.Lang.Object Data { get; }

        public Java.Lang.Exception Exception { get; }
    }
}
