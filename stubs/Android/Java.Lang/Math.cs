// Stand-in for Mono.Android's Java.Lang.Math (no Android here): named in using aliases only; no member is called.
namespace Java.Lang
{
    public sealed partial class Math : Object
    {
    }
}
