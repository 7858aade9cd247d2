using System;
using Android.Views;

namespace Sybenia.Mobile.Droid.Native.Listeners
{
    /// <summary>
    /// Runs the action before each draw it is registered for, and lets the draw go on.
    /// </summary>
    public class PreDrawListenner : Java.Lang.Object, ViewTreeObserver.IOnPreDrawListener
    {
        private readonly Action action;

        public PreDrawListenner(Action action)
        {
            this.action = action;
        }

        public bool OnPreDraw()
        {
            action();
            return true;
        }
    }
}
