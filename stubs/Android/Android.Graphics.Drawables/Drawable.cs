// Stand-in for Mono.Android's Drawable and its kinds the app makes (no Android here): plain, each keeps what the code
// sets on it; nothing is drawn but a bitmap drawable's bitmap.
using Android.Content.Res;
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        /// <summary>Where the drawable is drawn when told to (nothing, unless its kind draws).</summary>
        public virtual void Draw(Canvas canvas, Rect bounds)
        {
        }
    }

    public partial class BitmapDrawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap)
            : this(bitmap)
        {
        }

        /// <summary>The bitmap scaled into the bounds.</summary>
        public override void Draw(Canvas canvas, Rect bounds)
        {
            if (Bitmap != null)
            {
                canvas.DrawBitmap(Bitmap, new Rect(0, 0, Bitmap.Width, Bitmap.Height), bounds, new Paint { Flags = PaintFlags.FilterBitmap });
            }
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>A shape with a fill colour, corner radius and stroke.</summary>
    public class GradientDrawable : Drawable
    {
        public ShapeType Shape { get; private set; }

        public float CornerRadius { get; private set; }

        public Color? Color { get; private set; }

        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public void SetShape(ShapeType shape)
        {
            Shape = shape;
        }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }

        public void SetColor(Color argb)
        {
            Color = argb;
        }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        /// <summary>Android's getPadding: writes the drawable's padding (none) into the rect; false, as it has none.</summary>
        public bool GetPadding(Rect padding)
        {
            padding.Set(0, 0, 0, 0);
            return false;
        }
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
    }

    /// <summary>A shape painted with the shader its factory makes for the drawable's size.</summary>
    public partial class ShapeDrawable : Drawable
    {
        ShaderFactory shaderFactory;

        public Shape Shape { get; set; }

        public void SetShaderFactory(ShaderFactory fact)
        {
            shaderFactory = fact;
        }

        public ShaderFactory GetShaderFactory() => shaderFactory;

        public abstract class ShaderFactory : Java.Lang.Object
        {
            public abstract Shader Resize(int width, int height);
        }
    }

    public class PaintDrawable : ShapeDrawable
    {
        public float CornerRadius { get; private set; }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }
    }

    /// <summary>A bitmap that stretches only where its nine-patch chunk says.</summary>
    public class NinePatchDrawable : Drawable
    {
        public NinePatchDrawable(Resources res, Bitmap bitmap, byte[] chunk, Rect padding, string srcName)
        {
            Bitmap = bitmap;
            Chunk = chunk ?? throw new System.ArgumentNullException(nameof(chunk));
        }

        public Bitmap Bitmap { get; }

        public byte[] Chunk { get; }
    }
}
