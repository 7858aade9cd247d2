// Stand-in for Mono.Android's View.Resources (no Android here): its context's.
namespace Android.Views
{
    public partial class View
    {
        public Content.Res.Resources Resources => Context.Resources;
    }
}
