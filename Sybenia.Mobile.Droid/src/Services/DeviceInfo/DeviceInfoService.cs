using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;

namespace Sybenia.Mobile.Droid.Services.DeviceInfo
{
    /// <summary>
    /// The app's version and the native actions pages hook, one action per kind: registering a kind again replaces
    /// its action.
    /// </summary>
    public class DeviceInfoService : IDeviceInfoService, IKeyboardListener
    {
        private readonly Context context;
        private readonly Dictionary<NativeAction, Action> nativeActions = new Dictionary<NativeAction, Action>();

        public DeviceInfoService(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The version name of the app's package.
        /// </summary>
        public string BuildVersion => context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;

        public void RegistrateNativeAction(NativeAction nativeAction, Action action)
        {
            nativeActions[nativeAction] = action;
        }

        public void RemoveNativeAction(NativeAction nativeAction)
        {
            nativeActions.Remove(nativeAction);
        }

        /// <summary>
        /// Runs the action kept for the kind, if any.
        /// </summary>
        public void RunNativeAction(NativeAction nativeAction)
        {
            if (nativeActions.TryGetValue(nativeAction, out var action))
            {
                action();
            }
        }

        /// <summary>
        /// Hides the keyboard from the window and takes the focus from the view that has it.
        /// </summary>
        public void HideKeyboard()
        {
            var focused = (context as Activity)?.CurrentFocus;
            var inputMethods = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            inputMethods.HideSoftInputFromWindow(focused?.WindowToken, HideSoftInputFlags.None);
            focused?.ClearFocus();
        }
    }
}
