using Xamarin.Forms;

namespace Sybenia.Mobile.Core.XControls
{
    /// <summary>
    /// A box with rounded corners (_CornerRadius, or round ends with _Circle), a border (_Border wide, in
    /// _BorderColor) or a linear gradient from _ColorFrom at (_StartX, _StartY) to _ColorTo at (_EndX, _EndY), the
    /// points given as fractions of its size. Unless _DynamicRadius or _DynamicGradient, the look is set once.
    /// </summary>
    public class XBoxView : BoxView
    {
        public static readonly BindableProperty _CornerRadiusProperty = BindableProperty.Create(nameof(_CornerRadius), typeof(double), typeof(XBoxView), 0d);

        public static readonly BindableProperty _BorderProperty = BindableProperty.Create(nameof(_Border), typeof(double), typeof(XBoxView), 0d);

        public static readonly BindableProperty _BorderColorProperty = BindableProperty.Create(nameof(_BorderColor), typeof(Color), typeof(XBoxView), Color.Default);

        public static readonly BindableProperty _GradientInUseProperty = BindableProperty.Create(nameof(_GradientInUse), typeof(bool), typeof(XBoxView), false);

        public double _CornerRadius
        {
            get => (double)GetValue(_CornerRadiusProperty);
            set => SetValue(_CornerRadiusProperty, value);
        }

        public double _Border
        {
            get => (double)GetValue(_BorderProperty);
            set => SetValue(_BorderProperty, value);
        }

        public Color _BorderColor
        {
            get => (Color)GetValue(_BorderColorProperty);
            set => SetValue(_BorderColorProperty, value);
        }

        public bool _GradientInUse
        {
            get => (bool)GetValue(_GradientInUseProperty);
            set => SetValue(_GradientInUseProperty, value);
        }

        public bool _Circle { get; set; }

        public bool _DynamicRadius { get; set; }

        public bool _DynamicGradient { get; set; }

        public bool _UseWidthAsX { get; set; }

        public bool _UseHeightAsY { get; set; }

        public double _StartX { get; set; }

        public double _StartY { get; set; }

        public double _EndX { get; set; }

        public double _EndY { get; set; }

        public Color _ColorFrom { get; set; }

        public Color _ColorTo { get; set; }
    }
}
