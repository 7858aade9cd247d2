// Stand-in for Mono.Android's Java.Lang.ICharSequence (no Android here): text as Java hands it on.
namespace Java.Lang
{
    public partial interface ICharSequence
    {
    }
}
