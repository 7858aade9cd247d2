// Stand-in for Mono.Android's Android.App.Result (no Android here): how an activity started for a result ended.
namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }
}
