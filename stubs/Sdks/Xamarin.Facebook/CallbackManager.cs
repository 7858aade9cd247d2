// Stand-in for Xamarin.Facebook's callback manager and login callback (no Facebook here): the activity hands the
// results of the screens the SDK started to its callback manager, which passes each to what is registered for its
// request code.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook
{
    public interface ICallbackManager : IJavaObject
    {
        /// <summary>True when the result was one the SDK asked for.</summary>
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();
    }

    sealed class CallbackManager : Java.Lang.Object, ICallbackManager
    {
        readonly Dictionary<int, Action<int, Intent>> callbacks = new Dictionary<int, Action<int, Intent>>();

        /// <summary>A later registration for the same request code replaces the earlier one.</summary>
        public void Register(int requestCode, Action<int, Intent> callback)
        {
            lock (callbacks)
                callbacks[requestCode] = callback;
        }

        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            Action<int, Intent> callback;
            lock (callbacks)
                if (!callbacks.TryGetValue(requestCode, out callback))
                    return false;
            callback(resultCode, data);
            return true;
        }
    }

    public interface IFacebookCallback : IJavaObject
    {
        void OnSuccess(Java.Lang.Object result);

        void OnCancel();

        void OnError(FacebookException error);
    }

    public class FacebookException : Java.Lang.Exception
    {
        readonly string message;

        public FacebookException(string message)
            : base(PlainJvm.NewObject("com/facebook/FacebookException", message), JniHandleOwnership.TransferLocalRef)
        {
            this.message = message;
        }

        public override string Message => message;
    }
}
