using Android.Graphics;
using Android.Graphics.Drawables;

namespace Sybenia.Mobile.Droid.Native.Views
{
    /// <summary>
    /// A linear gradient from one colour at (startX, startY) to another at (endX, endY), in pixels. An axis not used
    /// (useWidth for x, useHeight for y) has both ends at 0, so the colour does not change along it.
    /// </summary>
    public class GradientFactory : ShapeDrawable.ShaderFactory
    {
        private readonly float startX;
        private readonly float startY;
        private readonly float endX;
        private readonly float endY;
        private readonly Color from;
        private readonly Color to;

        public GradientFactory(bool useWidth, bool useHeight, float startX, float startY, float endX, float endY, Color from, Color to)
        {
            this.startX = useWidth ? startX : 0;
            this.endX = useWidth ? endX : 0;
            this.startY = useHeight ? startY : 0;
            this.endY = useHeight ? endY : 0;
            this.from = from;
            this.to = to;
        }

        public override Shader Resize(int width, int height)
        {
            return new LinearGradient(startX, startY, endX, endY, from, to, Shader.TileMode.Clamp);
        }
    }
}
