using System;
using System.IO;
using Sybenia.Mobile.Droid;
using Sybenia.Tests.XFormsDroid;

namespace Sybenia.Tests.Droid.Devices
{
    /// <summary>
    /// A fresh stand-in device (see DroidTest) whose app data folder is in the test's storage too, and the app's
    /// MainActivity on it.
    /// </summary>
    public abstract class DeviceTest : DroidTest, IDisposable
    {
        const string DataSetting = "SYBENIA_DATA_STORAGE";

        protected DeviceTest()
        {
            Environment.SetEnvironmentVariable(DataSetting, Path.Combine(Storage, "data"));
        }

        protected MainActivity Activity { get; } = new MainActivity();

        void IDisposable.Dispose()
        {
            Environment.SetEnvironmentVariable(DataSetting, null);
            Dispose();
        }
    }
}
