// Stand-in for Xamarin.Forms.Platform.Android's Forms.SetFlags and the registration Forms.Init does (the real one
// needs Android).
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static partial class Forms
    {
        static string[] flags = new string[0];

        /// <summary>Kept for Device; the next Init hands them on (on Android they must come before Init).</summary>
        public static void SetFlags(params string[] flags)
        {
            Forms.flags = (string[])flags.Clone();
        }

        /// <summary>
        /// Device gets the flags, and the renderers and effects of every loaded assembly are registered. Unlike on
        /// Android this runs on every Init, so an assembly loaded after the first Init is registered too.
        /// </summary>
        static void Register()
        {
            Device.SetFlags(flags);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute) });
        }
    }
}
