/*
 * Renders a Carousel on Android as a ViewPager that is inflated from a layout resource, with
 * GeneralPageAdapter supplying one page per item of the element's ItemsSource. A change to
 * ItemsSource rebuilds the adapter. A change to CurrentPosition, or a call to
 * INativeControl.SetPosition, moves the pager with smooth scrolling. Pager events flow back to the
 * element: PageSelected records the index, PageScrollStateChanged reports that index once
 * scrolling goes idle, and PageScrolled reports drag progress as a percent and a direction.
 * _currentIndex and _viewPagerState are the state these callbacks share, and the element is
 * disposed when it is replaced or when the renderer is disposed.
 */
using System;
using System.Collections;
using Android.Content;
using Android.Support.V4.View;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Droid.Renderers.Base;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using View = Xamarin.Forms.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Controls.Carousel), typeof(Sybenia.Mobile.Droid.Renderers.Controls.CarouselRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
    /// <summary>
    /// Implements INativeControl, whose SetPosition moves the pager with smooth scrolling; the
    /// renderer passes itself to the element through Register.
    /// </summary>
    public class CarouselRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<Carousel, AView>, INativeControl
    {
        /// <summary>
        /// Main Xamarin Element
        /// </summary>
        private Carousel _element;

        /// <summary>
        /// Disposed sing flag
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Old item source. Used for cancel excess updates.
        /// </summary>
        private IEnumerable _oldItemSource;

        /// <summary>
        /// View pager control
        /// </summary>
        private AView _control;

        /// <summary>
        /// View pager control
        /// </summary>
        private Android.Support.V4.View.ViewPager _viewPager;

        /// <summary>
        /// View pager state
        /// </summary>
        private int _viewPagerState;

        /// <summary>
        /// Selected item position
        /// </summary>
        private int _currentIndex;

        /// <summary>
        /// Used when the Android runtime wraps an existing Java instance; none of the fields are
        /// set here.
        /// </summary>
        public CarouselRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        { }

        public CarouselRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// The native control and its page events are hooked only once, while the element's events
        /// are hooked for every new element.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Carousel> args)
        {
            base.OnElementChanged(args);

            if (Control == null)
            {
                // CreateNativeControl fills _control and _viewPager as side effects, so the pager
                // exists before its events are hooked and before ConfigureControl and UpdateSource
                // use it.
                CreateNativeControl();
                SetNativeControl(_control);
                _viewPager.PageSelected += PageSelected;
                _viewPager.PageScrollStateChanged += PageScrollStateChanged;
                _viewPager.PageScrolled += PageScrolled;
            }

            // An element swap lets go of the old element only: the pager stays for the new one.
            if (args.OldElement != null)
            {
                // _element still refers to the old element at this point, because it is only
                // overwritten in the NewElement branch below.
                _element.PropertyChanged -= OnPropertyChanged;
                _element.Dispose();
            }

            if (args.NewElement != null)
            {
                _element = args.NewElement;
                _element.Register(this);
                _element.PropertyChanged += OnPropertyChanged;
                // ConfigureControl sets PageMargin to 0; the real spacing is applied a few lines
                // below.
                ConfigureControl();
                // _oldItemSource is still null here, so the first ItemsSource change after
                // attaching always rebuilds the adapter.
                UpdateSource();

                // InterPageSpacing is in density-independent units. For example, 7 at density 1.5
                // gives 10.5, and the int cast below truncates it to 10 pixels.
                float pagerSpacing = Element.InterPageSpacing * Resources.DisplayMetrics.Density;

                _viewPager.PageMargin = (int)pagerSpacing;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // Set before anything is released, so the handlers that check _disposed return early
            // if they fire during teardown.
            _disposed = true;

            if (disposing)
            {
                _element.PropertyChanged -= OnPropertyChanged;
                _element?.Dispose();
                _element = null;
                _disposed = true;
                // The page handlers are unhooked before the adapter and pager are disposed.
                _viewPager.PageSelected -= PageSelected;
                _viewPager.PageScrollStateChanged -= PageScrollStateChanged;
                _viewPager.PageScrolled -= PageScrolled;
                _viewPager.Adapter?.Dispose();
                _viewPager?.Dispose();
                _viewPager = null;
            }

            base.Dispose(disposing);
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (_disposed)
            {
                return;
            }

            if (args.PropertyName == Carousel.ItemsSourceProperty.PropertyName)
            {
                // Rebuilds only when the new sequence differs from the last one seen, as judged by
                // IsSequenceEqual; the source is stored either way.
                if (_oldItemSource == null || !_element.ItemsSource.IsSequenceEqual(_oldItemSource))
                    UpdateSource();
                _oldItemSource = _element.ItemsSource;
            }
            else if (args.PropertyName == Carousel.CurrentPositionProperty.PropertyName)
            {
                // Moves with smooth scrolling; SetCurrentItem ignores the request if the position
                // is out of range or already current.
                SetCurrentItem(_element.CurrentPosition, true);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            Context context = this.Context;
            // FromPixels turns the native pixel size into Forms units so it can be compared with
            // Element.Bounds.
            var width = context.FromPixels(r - l);
            var height = context.FromPixels(b - t);
            if (width > 0 && height > 0)
            {
                // Relayout happens only when the heights differ by more than one unit. For
                // example, 200.4 against 200 is left alone, while 202 against 200 lays the element
                // out again. Width changes alone never trigger it.
                if (System.Math.Abs(Element.Bounds.Height - height) > 1)
                    Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(Element, new Rectangle(0, 0, width, height));
            }
        }

        protected override AView CreateNativeControl()
        {
            Android.Views.LayoutInflater inflater = Android.Views.LayoutInflater.From(Context);

            // The layout is inflated without a parent; its root becomes the native control through
            // SetNativeControl.
            _control = inflater.Inflate(Resource.Layout.carousel_layout, null);

            // All pager work goes through this child, found by id, rather than through _control
            // itself.
            _viewPager = _control.FindViewById<ViewPager>(Resource.Id.viewPager1);

            return _control;
        }

        private void ConfigureControl()
        {
            _viewPager.PageMargin = 0;
            _viewPager.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
        }

        private void UpdateSource()
        {
            if (_disposed)
            {
                return;
            }

            if (_element?.ItemsSource == null)
            {
                return;
            }

            // The previous adapter is disposed before it is replaced.
            _viewPager.Adapter?.Dispose();
            _viewPager.Adapter = new GeneralPageAdapter(_element);
            // Reset so that SetCurrentItem compares against the new adapter's pages; a
            // CurrentPosition of 0 is then skipped by its equality check.
            _currentIndex = 0;
            _viewPager.Adapter.NotifyDataSetChanged();

            //Set default pager
            SetCurrentItem(_element.CurrentPosition, false);
            // Reports _currentIndex, which only changes when the pager raises PageSelected.
            Element.SendPositionChanged(_currentIndex);
        }

        void INativeControl.SetPosition(int position)
        {
            // Moves requested through the element always animate.
            SetCurrentItem(position, true);
        }

        /// <summary>
        /// Set current page item.
        /// </summary>
        /// <param name="position">Position to set.</param>
        /// <param name="smoothScroll">Is smooth scroll.</param>
        private void SetCurrentItem(int position, bool smoothScroll)
        {
            if (_disposed || _viewPager?.Adapter == null)
            {
                return;
            }

            // Rejects positions outside 0 to Count-1 as well as the current page. With 5 items, -1
            // and 5 are ignored, and so is 2 when _currentIndex is 2.
            if (position < 0 || position > _viewPager.Adapter.Count - 1 || position == _currentIndex)
            {
                return;
            }

            // _currentIndex is not updated here; PageSelected updates it when the pager selects
            // the page.
            _viewPager.SetCurrentItem(position, smoothScroll);
        }

        /// <summary>
        /// On page set scrolled
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="args">Event arguments.</param>
        private void PageScrolled(object sender, ViewPager.PageScrolledEventArgs args)
        {
            if (_disposed)
            {
                return;
            }

            ScrollDirection direction = ScrollDirection.Back;
            double percent = 0;
            // ViewPager reports the left page of the pair on screen. A position below
            // CurrentPosition therefore means moving back, and the percent comes from the
            // remaining offset. For example, with CurrentPosition 3, Position 2 and offset 0.3
            // give 70 Back, while Position 3 and offset 0.3 give 30 Forward.
            if (args.Position < _element.CurrentPosition)
            {
                percent = System.Math.Floor((1 - args.PositionOffset) * 100);
                direction = ScrollDirection.Back;
            }
            else
            {
                percent = System.Math.Floor(args.PositionOffset * 100);
                direction = ScrollDirection.Forward;
            }

            // Progress is sent only while the user is dragging, not while the pager settles after
            // release or scrolls in code.
            if (_viewPagerState == ViewPager.ScrollStateDragging)
            {
                _element.SendScrolled(percent, direction);
            }
        }

        /// <summary>
        /// On page selected event callback.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="args">Event arguments.</param>
        private void PageSelected(object sender, ViewPager.PageSelectedEventArgs args)
        {
            // Only records the index; the element hears about it when scrolling returns to idle.
            _currentIndex = args.Position;
        }

        /// <summary>
        /// On page scroll state changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="args">Event arguments.</param>
        private void PageScrollStateChanged(object sender, ViewPager.PageScrollStateChangedEventArgs args)
        {
            if (_disposed)
            {
                return;
            }

            _viewPagerState = args.State;

            // The position is sent once per scroll, when the pager returns to idle, so a drag that
            // springs back to the same page still reports it.
            if (args.State == ViewPager.ScrollStateIdle)
            {
                Element.SendPositionChanged(_currentIndex);
            }
        }
    }
}
