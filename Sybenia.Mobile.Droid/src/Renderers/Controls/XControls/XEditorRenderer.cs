/*
 * Makes an XEditor grow and shrink with its text up to _MaxLines, and lets callers move focus and
 * the soft keyboard through IInputFieldProvider. UpdateSize measures the text with PredictSize and
 * turns that height into a line count. It then lays the element out at that many copies of the
 * first observed height. Past _MaxLines it turns on scrolling instead. It runs on the first layout
 * that has a width and after every text change.
 */
using System;
using System.Linq;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(XEditor), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XEditorRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
	public class XEditorRenderer : EditorRendererWrapper, IInputFieldProvider
	{
		public bool _IsFocused { get; private set; }

		XEditor _element => Element as XEditor;

		Android.Content.Context _context;

		IEditorController ElementController => Element;

		public XEditorRenderer (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

		public XEditorRenderer(Android.Content.Context context) : base(context)
		{
			_context = context;
		}

		protected override void Dispose(bool disposing)
		{
			_context = null;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout height of one line, taken from the element's height the first time this is below
		/// 1. _visibleLines remembers the last applied count so equal counts skip the relayout.
		/// </summary>
		double _oneLineHeight;
		int _visibleLines = 1;
		bool _isFirstLayout = true;

		protected override void OnElementPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			base.OnElementPropertyChanged (sender, args);

			if (args.PropertyName == Editor.TextProperty.PropertyName) {
				UpdateSize ();
			}
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);

			// PredictSize measures against Control.Width, so sizing waits for the first layout
			// where that width is known.
			if (Control.Width > 0 && _isFirstLayout) {
				_isFirstLayout = false;
				UpdateSize ();
			}
		}

		void UpdateSize ()
		{
			var size = PredictSize (Control.Text);

			var heightForOneLine = PredictSize ("a").Height;

			if ( _oneLineHeight < 1.0 ) {
				_oneLineHeight = Element.Height;
			}

			// Integer division truncates. Example: text measuring 60 px with a 20 px sample line
			// gives 3, and one newline makes it 4; with _oneLineHeight 40 the element is laid out
			// 160 tall.
			int lines = (int)(size.Height / heightForOneLine);

			var count = Control.Text?.Count (c => c == '\n') ?? 0;
			lines += count;

			if (_element._MaxLines >= lines) {
				Control.VerticalScrollBarEnabled = false;
				if (_visibleLines != lines) {
					Control.SetMaxLines (lines);
					Control.SetLines (lines);
				
					// The element keeps its position and width; only the height changes to match
					// the line count.
					Element.Layout (new Rectangle (Element.X, Element.Y, Element.Width, _oneLineHeight * lines));
					Tracker.UpdateLayout ();
				}
				_visibleLines = lines;
			} else {
				Control.VerticalScrollBarEnabled = true;
			}
		}

		System.Drawing.Size PredictSize (string text)
		{
			// A throwaway TextView with the same typeface and pixel text size is measured with
			// width at most the control's and unlimited height. That yields the height the text
			// would wrap to.
			var control = new Android.Widget.TextView (_context) { Typeface = Control.Typeface };
			control.SetText (text, Android.Widget.TextView.BufferType.Normal);
			control.SetTextSize (Android.Util.ComplexUnitType.Px, Control.TextSize);
			int widthMeasureSpec = Android.Views.View.MeasureSpec.MakeMeasureSpec (Control.Width, Android.Views.MeasureSpecMode.AtMost);
			int heightMeasureSpec = Android.Views.View.MeasureSpec.MakeMeasureSpec (0, Android.Views.MeasureSpecMode.Unspecified);
			control.Measure (widthMeasureSpec, heightMeasureSpec);
			return new System.Drawing.Size (control.MeasuredWidth, control.MeasuredHeight);
		}

		#region IInputFieldProvider

		bool IInputFieldProvider.RequestFocus()
		{
			_IsFocused = Control?.RequestFocus() ?? false;

			// Forces the keyboard up for the focused control; a toggle would hide one already shown.
			GetInputMethod()?.ShowSoftInput(Control, Android.Views.InputMethods.ShowFlags.Forced);
			return _IsFocused;
		}

		void IInputFieldProvider.ClearFocus()
		{
			// Hides the keyboard for this renderer's window before dropping focus.
			GetInputMethod()?.HideSoftInputFromWindow(this.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

			base.ClearFocus();
			_IsFocused = false;
		}

		Android.Views.InputMethods.InputMethodManager GetInputMethod()
		{
			// Returns null once Dispose has cleared _context, and the callers' null-conditional
			// calls then skip the keyboard step.
			return _context?.GetSystemService(global::Android.Content.Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
		}
		#endregion
	}
}
