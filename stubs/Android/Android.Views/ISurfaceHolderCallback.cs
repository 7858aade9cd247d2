// Stand-in for Mono.Android's Android.Views.ISurfaceHolderCallback (no Android here): what a surface's holder
// tells its user.
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
    public partial interface ISurfaceHolderCallback : IJavaObject
    {
        void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height);

        void SurfaceCreated(ISurfaceHolder holder);

        void SurfaceDestroyed(ISurfaceHolder holder);
    }
}
