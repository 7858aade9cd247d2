// Stand-in for Mono.Android's Activity lifecycle callbacks (no Android here): Android's system calls them; here the
// host (example/Host) or a test does, through the Dispatch methods, in the order Android would.
using Android.Content;
using Android.OS;

namespace Android.App
{
    public partial class Activity
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPostResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>As on Android, back finishes the activity unless it says otherwise.</summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnLowMemory()
        {
        }

        /// <summary>Whether the activity sent its task behind the others (the system then pauses and stops it).</summary>
        public bool IsTaskMovedToBack { get; private set; }

        public virtual bool MoveTaskToBack(bool nonRoot)
        {
            IsTaskMovedToBack = true;
            return true;
        }

        /// <summary>The first activity created stands for the application's context, as Application.Context.</summary>
        public void DispatchCreate(Bundle savedInstanceState)
        {
            if (Application.Context == null)
            {
                Application.Context = this;
            }

            OnCreate(savedInstanceState);
        }

        public void DispatchStart() => OnStart();

        public void DispatchPostCreate(Bundle savedInstanceState) => OnPostCreate(savedInstanceState);

        public void DispatchRestart() => OnRestart();

        public void DispatchResume() => OnResume();

        /// <summary>As on Android, the window (with the activity's content) is shown once the activity has first resumed.</summary>
        public void DispatchPostResume()
        {
            OnPostResume();
            if (!Window.DecorView.IsAttachedToWindow)
            {
                Window.DecorView.DispatchAttachedToWindow();
            }
        }

        public void DispatchPause() => OnPause();

        public void DispatchStop() => OnStop();

        public void DispatchDestroy() => OnDestroy();

        /// <summary>A new intent for an activity that is already running (a link or push while the app is up).</summary>
        public void DispatchNewIntent(Intent intent) => OnNewIntent(intent);
    }
}
