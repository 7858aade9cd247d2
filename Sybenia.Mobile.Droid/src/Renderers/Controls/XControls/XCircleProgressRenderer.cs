/*
 * Draws XCircleProgress as a full base ring with a progress arc on top. Nothing is set up until a
 * property change arrives while the element has positive bounds. Initialize then copies the
 * settings and subscribes to the model's _ProgressChanged event, whose handler asks for a redraw.
 * OnDraw builds the paint and the ring rectangle on its first call and reuses them afterwards,
 * reading the current progress straight from the model. The _disposed flag makes handlers and
 * drawing return early once the renderer is disposed.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Sybenia.Mobile.Core.XControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.XControls.XCircleProgress), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XCircleProgressRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
	public class XCircleProgressRenderer : ViewRenderer
	{
		XCircleProgress model;
		float frontLineWidth;
		float backLineWidth;
		float backLineOffset;
		float degrees;
		bool inited;

		Android.Graphics.Color backColor;
		Android.Graphics.Color frontColor;

		Paint _paint;
		RectF _ringDrawArea;
		bool _disposed;

		public XCircleProgressRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			var element = Element as XCircleProgress;

			if (element is XCircleProgress xCircleProgress)
			{
				// inited makes this a one-time step, so the progress handler is attached only
				// once.
				if (xCircleProgress.Bounds.Width > 0 && xCircleProgress.Bounds.Height > 0 && !inited)
				{
					inited = true;
					model = element;
					Initialize();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Set before base disposal so late progress events and draw calls return early.
			_disposed = true;
			base.Dispose(disposing);
		}

		void Initialize()
		{
			backColor = model._BackColor.ToAndroid();
			frontColor = model._FrontColor.ToAndroid();
			frontLineWidth = (float)model._FrontLineWidth;
			backLineWidth = (float)model._BackLineWidth;
			backLineOffset = (float)model._BackLineOffset;
			degrees = (float)model._Progress;

			model._ProgressChanged += ProgressChanged;
		}

		void ProgressChanged(object sender, double progress)
		{
			if (_disposed)
			{
				return;
			}

			degrees = (float)(progress * 2);
			Invalidate();
		}

		protected override void OnDraw(Canvas canvas)
		{
			if (_disposed || model == null)
			{
				return;
			}

			if (_paint == null)
			{
				float density = Context.Resources.DisplayMetrics.Density;
				// Rounded up so a fractional width still gets whole pixels: 3 at density 2.5 gives
				// 8 px.
				float strokeWidth = (float)Math.Ceiling(model._FrontLineWidth * density);
				_paint = new Paint();
				_paint.StrokeWidth = strokeWidth;
				_paint.SetStyle(Paint.Style.Stroke);
				_paint.Flags = PaintFlags.AntiAlias;
			}

			if (_ringDrawArea == null)
			{
				// The stroke is centred on the arc, so subtracting its width keeps it inside the
				// view. Example: a 200 by 150 clip with an 8 px stroke gives a 142 px circle
				// centred in the clip.
				float diameter = Math.Min(canvas.ClipBounds.Width(), canvas.ClipBounds.Height()) - _paint.StrokeWidth;
				float left = canvas.ClipBounds.CenterX() - diameter / 2;
				float top = canvas.ClipBounds.CenterY() - diameter / 2;
				_ringDrawArea = new RectF(left, top, left + diameter, top + diameter);
			}

			DrawArc(canvas, (float)model._Progress, model._BackColor.ToAndroid(), model._FrontColor.ToAndroid());
		}

		/// <summary>
		/// Both arcs start at 0 degrees, the right side. The front arc sweeps 360 times progress,
		/// so 0.25 covers a quarter of the base circle drawn first.
		/// </summary>
		void DrawArc(Canvas canvas, float progress, Android.Graphics.Color ringBaseColor, Android.Graphics.Color ringProgressColor)
		{
			_paint.Color = ringBaseColor;
			canvas.DrawArc(_ringDrawArea, 0, 360, false, _paint);

			_paint.Color = ringProgressColor;
			canvas.DrawArc(_ringDrawArea, 0, 360 * progress, false, _paint);
		}
	}
}
