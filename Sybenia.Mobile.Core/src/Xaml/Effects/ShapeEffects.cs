using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Xaml.Effects
{
    /// <summary>
    /// Clips the view to a rounded outline: _CornerRadius (Forms units) when above 0, else a circle when _Circle.
    /// </summary>
    public class ViewCircleEffect : UpdatingEffect
    {
        private double cornerRadius;
        private bool circle;

        public ViewCircleEffect()
            : base(nameof(ViewCircleEffect))
        {
        }

        public double _CornerRadius { get => cornerRadius; set => Set(ref cornerRadius, value); }

        public bool _Circle { get => circle; set => Set(ref circle, value); }
    }

    /// <summary>
    /// Paints a box view's background as an oval (_Circle) or with rounded corners (_CornerRadius, dp), with a
    /// border of _Border dp in _BorderColor.
    /// </summary>
    public class CustomBoxViewEffect : UpdatingEffect
    {
        private bool circle;
        private double cornerRadius;
        private double border;
        private Color borderColor = Color.Default;

        public CustomBoxViewEffect()
            : base(nameof(CustomBoxViewEffect))
        {
        }

        public bool _Circle { get => circle; set => Set(ref circle, value); }

        public double _CornerRadius { get => cornerRadius; set => Set(ref cornerRadius, value); }

        public double _Border { get => border; set => Set(ref border, value); }

        public Color _BorderColor { get => borderColor; set => Set(ref borderColor, value); }
    }

    /// <summary>
    /// Rounds a cached image to _CornerRadius.
    /// </summary>
    public class CustomCachedImageEffect : UpdatingEffect
    {
        private double cornerRadius;

        public CustomCachedImageEffect()
            : base(nameof(CustomCachedImageEffect))
        {
        }

        public double _CornerRadius { get => cornerRadius; set => Set(ref cornerRadius, value); }
    }

    /// <summary>
    /// Paints a linear gradient from _ColorFrom to _ColorTo between two points given as fractions of the view's size
    /// (_StartX, _StartY to _EndX, _EndY); _UseWidthAsX / _UseHeightAsY say which axes the gradient runs along.
    /// </summary>
    public class GradientMaskEffect : RoutingEffect
    {
        public GradientMaskEffect()
            : base("Sybenia." + nameof(GradientMaskEffect))
        {
        }

        public Color _ColorFrom { get; set; }

        public Color _ColorTo { get; set; }

        public double _StartX { get; set; }

        public double _StartY { get; set; }

        public double _EndX { get; set; }

        public double _EndY { get; set; }

        public bool _UseWidthAsX { get; set; }

        public bool _UseHeightAsY { get; set; }
    }

    /// <summary>
    /// Blurs the view's image, or what lies under a view, with a radius of _BlurViewCornerRadius (20 when not above 0).
    /// </summary>
    public class BlurEffect : RoutingEffect
    {
        public BlurEffect()
            : base("Sybenia." + nameof(BlurEffect))
        {
        }

        public double _BlurViewCornerRadius { get; set; }
    }

    /// <summary>
    /// Sets the layout's background from the drawable Img's file names ("Resizable/..." for a nine-patch).
    /// </summary>
    public class LayoutBackgroundEffect : RoutingEffect
    {
        public LayoutBackgroundEffect()
            : base("Sybenia." + nameof(LayoutBackgroundEffect))
        {
        }

        public Image Img { get; set; }
    }
}
