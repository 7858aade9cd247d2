// Stand-in for Mono.Android's Context.Resources (no Android here): each context keeps one Resources.
namespace Android.Content
{
    public abstract partial class Context
    {
        Res.Resources resources;

        public virtual Res.Resources Resources => resources ?? (resources = new Res.Resources());
    }
}
