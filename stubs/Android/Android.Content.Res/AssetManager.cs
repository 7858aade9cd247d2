// Stand-in for Mono.Android's AssetManager and Context.Assets / ApplicationContext (no Android here): the app's assets;
// none ship, so it only names where they would be read.
namespace Android.Content.Res
{
    public partial class AssetManager : Java.Lang.Object
    {
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        Res.AssetManager assets;

        public virtual Res.AssetManager Assets => assets ?? (assets = new Res.AssetManager());

        /// <summary>The application's context: Application.Context once an activity made it, else this one.</summary>
        public virtual Context ApplicationContext => Android.App.Application.Context ?? this;
    }
}
