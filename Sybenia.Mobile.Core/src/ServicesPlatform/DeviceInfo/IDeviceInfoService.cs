using System;

namespace Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo
{
    /// <summary>
    /// A native event a page can hook: the platform runs the action kept for that kind.
    /// </summary>
    public enum NativeAction
    {
        ActivityDispatchTouchEvent,
    }

    public interface IDeviceInfoService
    {
        string BuildVersion { get; }

        void RegistrateNativeAction(NativeAction nativeAction, Action action);

        void RemoveNativeAction(NativeAction nativeAction);

        void RunNativeAction(NativeAction nativeAction);
    }
}
