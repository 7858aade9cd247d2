// Stand-in for Mono.Android's Android.Views.InputMethods.ImeAction (no Android here): Android's values.
namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }
}
