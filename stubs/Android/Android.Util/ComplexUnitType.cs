// Stand-in for Mono.Android's Android.Util.ComplexUnitType (no Android here): the units of a dimension.
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}
