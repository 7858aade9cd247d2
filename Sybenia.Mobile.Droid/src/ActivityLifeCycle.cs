using System;

namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// The main activity's lifecycle as it happens; MainActivity is registered in FabIoC under this interface.
    /// </summary>
    public interface IActivityLifeCycle
    {
        event EventHandler<ActivityState> ActivityStateChanged;
    }

    /// <summary>
    /// Resuming comes as OnResume starts, Resumed after it (OnPostResume).
    /// </summary>
    public enum ActivityState
    {
        Created,
        Started,
        Resuming,
        Resumed,
        Paused,
        Stoped,
        Restarted,
        BackPressed,
        LowMemoryWarning,
        Destroyed,
    }
}
