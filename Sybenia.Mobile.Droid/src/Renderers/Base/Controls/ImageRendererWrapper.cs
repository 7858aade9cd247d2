/*
 * Android renderer registered for the Xamarin.Forms Image. It can draw its child image clipped to
 * a circle with an optional colored border, or clipped to a circle of a fixed radius, and it
 * forwards touches to a HitboxEffectImp when one is registered. EnableCircleImage and
 * CornerRadiusImage only store values, which DrawChild reads on the next draw. Callers can also
 * install the native ImageView and hold a BitmapDrawable that is announced through
 * BitmapDrawableChanged. After Dispose, a flag turns DrawChild and every public setter into
 * no-ops.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using System;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Image), typeof(Sybenia.Mobile.Droid.Renderers.Base.Controls.ImageRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Controls
{
    public class ImageRendererWrapper : ImageRenderer
    {
        /// <summary>
        /// Circle mode and its border width are filled by EnableCircleImage. The border is given in
        /// density-independent units and is converted to pixels when drawing.
        /// </summary>
        private bool isCircleImage;
        private int  circleBorder;

        /// <summary>
        /// Radius in pixels of the circular clip used when circle mode is off or its drawing
        /// failed; zero or less turns this clipping off.
        /// </summary>
        private float           cornerRadiusImage;
        /// <summary>
        /// Used both as the border stroke color and as the fill painted under the image inside the
        /// clip, in both modes.
        /// </summary>
        private Xamarin.Forms.Color circleBorderColor;

        public event Action<BitmapDrawable> BitmapDrawableChanged;
        public BitmapDrawable               BitmapDrawable { get; private set; }

        private HitboxEffectImp _gestureEffect;
        /// <summary>
        /// Set once by Dispose and checked at the top of the drawing and configuration methods.
        /// </summary>
        private bool            _disposed;

        public ImageRendererWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public ImageRendererWrapper(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);

            if (effect is HitboxEffectImp hitBoxEffect)
            {
                _gestureEffect = hitBoxEffect;
            }
        }

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (_gestureEffect != null)
            {
                return _gestureEffect.TouchEvent(e);
            }

            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Chooses one of three ways to draw, in this order: circle mode, then a fixed-radius
        /// circular clip, then the unmodified base drawing. Once disposed, it returns false without
        /// drawing.
        /// </summary>
        protected override bool DrawChild(Canvas canvas, Android.Views.View child, long drawingTime)
        {
            if (_disposed)
            {
                return false;
            }

            if (isCircleImage)
            {
                // Any exception in this block ends circle mode for this draw and falls through to
                // the fixed-radius or plain drawing below.
                try
                {
                    // Example: a 200 x 150 view gives radius 75. With border 2 at density 2.625,
                    // the stroke is ceil(2 * 2.625 + 0.5) = ceil(5.75) = 6 px, and the radius
                    // shrinks by 3 to 72, so the stroke centred on the circle spans 69 to 75 and
                    // stays inside the view.
                    var radius       = Math.Min(Width, Height) / 2f;
                    var strokeWidth  = 0f;
                    var borderBorder = circleBorder;

                    if (borderBorder > 0)
                    {
                        var density = Context.Resources.DisplayMetrics.Density;
                        strokeWidth = (float) Math.Ceiling(Convert.ToDouble(borderBorder * density + 0.5f));
                    }

                    radius -= strokeWidth / 2;

                    Path clipPath = new Path();
                    clipPath.AddCircle(Width / 2.0f, Height / 2.0f, radius, Path.Direction.Ccw);

                    canvas.Save();
                    canvas.ClipPath(clipPath);

                    // The border color is painted inside the clip before the child is drawn, so
                    // any transparent parts of the image show that color instead of what lies
                    // behind the view.
                    var fillPaint = new Paint {AntiAlias = true};
                    fillPaint.SetStyle(Paint.Style.Fill);
                    fillPaint.Color = circleBorderColor.ToAndroid();
                    canvas.DrawPath(clipPath, fillPaint);
                    fillPaint.Dispose();

                    // The child is drawn inside the circular clip, and this drawing result is what
                    // the method returns.
                    var result = base.DrawChild(canvas, child, drawingTime);

                    clipPath.Dispose();
                    // Restoring removes the clip, so the border stroke drawn next is not cut off
                    // along its outer half.
                    canvas.Restore();

                    // A fresh path with the same circle is built for the stroke, since the first
                    // one has already been disposed.
                    clipPath = new Path();
                    clipPath.AddCircle(Width / 2.0f, Height / 2.0f, radius, Path.Direction.Ccw);
                    if (strokeWidth > 0)
                    {
                        using (var strokePaint = new Paint {AntiAlias = true, StrokeWidth = strokeWidth})
                        {
                            strokePaint.SetStyle(Paint.Style.Stroke);
                            strokePaint.Color = circleBorderColor.ToAndroid();

                            canvas.DrawPath(clipPath, strokePaint);
                        }
                    }

                    clipPath.Dispose();

                    return result;
                }
                catch (Exception)
                {
                }
            }

            // This mode clips to a circle of cornerRadiusImage pixels around the view centre, not
            // to rounded corners, and draws no border stroke. For example, a value of 40 on a 200
            // x 150 view shows an 80-pixel-wide disc in the middle.
            if (cornerRadiusImage > 0)
            {
                Path clipPath = new Path();

                clipPath.AddCircle(Width / 2.0f, Height / 2.0f, cornerRadiusImage, Path.Direction.Ccw);

                canvas.Save();
                canvas.ClipPath(clipPath);

                var fillPaint = new Paint {AntiAlias = true};
                fillPaint.SetStyle(Paint.Style.Fill);
                fillPaint.Color = circleBorderColor.ToAndroid();
                canvas.DrawPath(clipPath, fillPaint);
                fillPaint.Dispose();

                var result = base.DrawChild(canvas, child, drawingTime);

                clipPath.Dispose();
                canvas.Restore();

                clipPath = new Path();
                clipPath.AddCircle(Width / 2.0f, Height / 2.0f, cornerRadiusImage, Path.Direction.Ccw);

                clipPath.Dispose();

                return result;
            }

            return base.DrawChild(canvas, child, drawingTime);
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated calls return here, so the effect is cleared and base disposal runs only
            // once.
            if (_disposed)
            {
                return;
            }

            _disposed      = true;
            _gestureEffect = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lets callers install their own ImageView as the native control.
        /// </summary>
        public void SetControl(Android.Widget.ImageView imageView)
        {
            if (_disposed)
            {
                return;
            }

            SetNativeControl(imageView);
        }

        public void CornerRadiusImage(float cornerRadius)
        {
            if (_disposed)
            {
                return;
            }

            cornerRadiusImage = cornerRadius;
        }

        public void EnableCircleImage(bool isCircle, int border, Xamarin.Forms.Color borderColor)
        {
            if (_disposed)
            {
                return;
            }

            isCircleImage     = isCircle;
            circleBorder      = border;
            circleBorderColor = borderColor;
        }

        /// <summary>
        /// Stores the drawable and raises BitmapDrawableChanged with it, even when it is null or
        /// the same as before.
        /// </summary>
        public void SetBitmapDrawable(BitmapDrawable bitmapDrawable)
        {
            if (_disposed)
            {
                return;
            }

            BitmapDrawable = bitmapDrawable;
            BitmapDrawableChanged?.Invoke(bitmapDrawable);
        }

        /// <summary>
        /// Recycles the bitmap through the drawable before the drawable itself is disposed, since
        /// the bitmap is reached through it; a null at either step is skipped.
        /// </summary>
        private void ClearBitmap()
        {
            if (_disposed)
            {
                return;
            }

            BitmapDrawable?.Bitmap?.Recycle();
            BitmapDrawable?.Dispose();
            BitmapDrawable = null;
        }
    }
}
