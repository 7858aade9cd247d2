// Stand-in for Mono.Android's Context.StartActivity (no Android here); Activity keeps what it starts.
namespace Android.Content
{
    public abstract partial class Context
    {
        public abstract void StartActivity(Intent intent);
    }

    public partial class ContextWrapper
    {
        public override void StartActivity(Intent intent)
        {
        }
    }
}
