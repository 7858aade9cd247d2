/*
 * Draws an XBoxView on Android as a rounded, circular or bordered background, with an optional
 * linear colour gradient. SetRadius builds a GradientDrawable with fill, corner radius and stroke.
 * ApplyMask then replaces that background with a PaintDrawable whose shader comes from the view's
 * gradient settings. Both run when an element is attached and again on relevant property changes.
 * radiusAdded and gradientAdded make each a one-time step unless the view asks for a dynamic
 * radius or gradient, and SetRadius clears gradientAdded so the gradient is redrawn over each new
 * background.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid.Native.Views;
using Sybenia.Mobile.Droid.Renderers.Base.Containers;
using X.Forms.Core.Framework;
using X.Forms.Droid.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.XControls.XBoxView), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XBoxViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
	public class XBoxViewRenderer : BoxViewRendererWrapper
	{
		/// <summary>
		/// Set whenever a new element is attached; the helpers below read every setting from it, so
		/// they must not run before OnElementChanged.
		/// </summary>
		XBoxView xBoxView;
		/// <summary>
		/// Stays false while _DynamicRadius is on, so SetRadius rebuilds the background on each
		/// qualifying property change.
		/// </summary>
		bool radiusAdded;
		bool gradientAdded;

		public XBoxViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
		{
			base.OnElementChanged(e);

			if (e.NewElement != null)
			{
				xBoxView = Element as XBoxView;

				SetRadius();
				ApplyMask();
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			// Height is listed because the circle radius is half the height; width only affects
			// the gradient coordinates, so width changes skip SetRadius.
			if (e.PropertyName == XBoxView._CornerRadiusProperty.PropertyName ||
				e.PropertyName == XBoxView._BorderProperty.PropertyName ||
				e.PropertyName == XBoxView._BorderColorProperty.PropertyName ||
				e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName ||
				e.PropertyName == VisualElement.HeightProperty.PropertyName)
			{
				SetRadius();
				ApplyMask();
			}
			else if (e.PropertyName == XBoxView._GradientInUseProperty.PropertyName ||
				e.PropertyName == VisualElement.WidthProperty.PropertyName)
			{
				ApplyMask();
			}
		}

		void SetRadius()
		{
			if (radiusAdded)
			{
				return;
			}

			if (!xBoxView._DynamicRadius)
			{
				radiusAdded = true;
			}

			GradientDrawable gradientDrawable = new GradientDrawable();
			if (xBoxView._Circle)
			{
				// A positive HeightRequest wins over the laid-out Height. Example: height 40,
				// Scale 1 and density 2 give a 40 px radius, which rounds the full height into a
				// pill or circle.
				double heigth = (xBoxView.HeightRequest > 0 ? xBoxView.HeightRequest : xBoxView.Height);
				gradientDrawable.SetCornerRadius((float)(heigth * Element.Scale / 2 * DeviceHelper.DisplayMetrics.Density));
				gradientDrawable.SetColor(xBoxView.BackgroundColor.ToAndroid());
				gradientDrawable.SetShape(ShapeType.Rectangle);
			}
			else if (xBoxView._CornerRadius > 0)
			{
				// The radius is in device-independent units, so a _CornerRadius of 8 at density 3
				// becomes 24 px.
				gradientDrawable.SetCornerRadius((float)(xBoxView._CornerRadius * DeviceHelper.DisplayMetrics.Density));
				gradientDrawable.SetColor(xBoxView.BackgroundColor.ToAndroid());
				gradientDrawable.SetShape(ShapeType.Rectangle);
			}
			else
			{
				gradientDrawable.SetColor(xBoxView.BackgroundColor.ToAndroid());
			}

			if (xBoxView._Border > 0)
			{
				// With no explicit border colour the stroke uses the Android form of
				// Color.Default.
				Android.Graphics.Color borderColor = Xamarin.Forms.Color.Default.ToAndroid();
				if (xBoxView._BorderColor != Xamarin.Forms.Color.Default)
				{
					borderColor = xBoxView._BorderColor.ToAndroid();
				}

				// Border width is given in dp and truncated to whole pixels for the stroke.
				int widthOfStroke = (int)DeviceHelper.ConvertDpToPixels(xBoxView._Border);
				gradientDrawable.SetStroke(widthOfStroke, borderColor);
				gradientDrawable.GetPadding(new Rect(widthOfStroke, widthOfStroke, widthOfStroke, widthOfStroke));
			}

			ViewGroup.Background = gradientDrawable;
			// The gradient was replaced, so let ApplyMask set it again.
			gradientAdded = false;
			// Clips children to the background's outline so content stays inside the rounded
			// corners.
			ViewGroup.ClipToOutline = true;
		}

		void ApplyMask()
		{
			// Bounds below zero mean the view has no layout yet, and the gradient coordinates
			// below scale with its size.
			if (!xBoxView._GradientInUse || gradientAdded || xBoxView.Bounds.Width < 0 || xBoxView.Bounds.Height < 0)
			{
				return;
			}

			if (!xBoxView._DynamicGradient)
			{
				gradientAdded = true;
			}

			try
			{
				var colorFrom = xBoxView._ColorFrom.ToAndroid();
				var colorTo = xBoxView._ColorTo.ToAndroid();

				// This background replaces the GradientDrawable set by SetRadius, so that stroke
				// is not part of it; corners here come from _CornerRadius alone.
				var drawable = new PaintDrawable();
				drawable.Shape = new Android.Graphics.Drawables.Shapes.RectShape();
				// Start and end values are fractions of the view size turned into pixels: _StartX
				// 0.5 on a view 100 wide with Lay.Dencity 2 puts the start at x = 100.
				drawable.SetShaderFactory(new GradientFactory(
					xBoxView._UseWidthAsX,
					xBoxView._UseHeightAsY,

					(float)(xBoxView._StartX * (xBoxView.Bounds.Width * Lay.Dencity)),
					(float)(xBoxView._StartY * (xBoxView.Bounds.Height * Lay.Dencity)),
					(float)(xBoxView._EndX * (xBoxView.Bounds.Width * Lay.Dencity)),
					(float)(xBoxView._EndY * (xBoxView.Bounds.Height * Lay.Dencity)),

					colorFrom,
					colorTo));

				drawable.SetCornerRadius((float)(xBoxView._CornerRadius * Lay.Dencity));
				ViewGroup.Background = drawable;
			}
			catch (Exception ex)
			{
				// Failures are only logged, leaving the background that was set before.
				Logger.DebugLogAsync($"{nameof(XBoxViewRenderer)}.{nameof(ApplyMask)}: {ex.ToString()}");
			}
		}
	}
}
