// Stand-in for Mono.Android's Activity.OnActivityResult (no Android here): the stand-in of the system hands a finished
// activity's result back through DispatchActivityResult, as Android does before the activity resumes.
using Android.Content;

namespace Android.App
{
    public partial class Activity
    {
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>Delivers the result of an activity this one started (the system's part; Android hides it).</summary>
        public void DispatchActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }
    }
}
