using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.VideoDetails.View
{
    /// <summary>
    /// Content that slides up or down when asked, no higher than a minimum.
    /// </summary>
    public class MovableContainer : ContentView
    {
        private IMovableContainerNative nativeView;

        public void RegistrateNativeView(IMovableContainerNative nativeView)
        {
            this.nativeView = nativeView;
        }

        /// <summary>Slides the content to (x, y), keeping it at (minX, minY) or beyond.</summary>
        public void Translate(double x, double y, double minX, double minY)
        {
            nativeView?.Transale(x, y, minX, minY);
        }
    }

    /// <summary>The native view of a MovableContainer.</summary>
    public interface IMovableContainerNative
    {
        void Transale(double x, double y, double minX, double minY);
    }
}
