using System;
using System.Collections;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// A paging carousel: one page per item of ItemsSource, made from ItemTemplate (or its selector) and sized
    /// ItemsWidth x ItemsHeight. CurrentPosition follows the page shown, and setting it turns to that page.
    /// </summary>
    public class Carousel : View, IDisposable
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Carousel));

        public static readonly BindableProperty CurrentPositionProperty = BindableProperty.Create(nameof(CurrentPosition), typeof(int), typeof(Carousel), 0, BindingMode.TwoWay);

        private INativeControl nativeControl;

        /// <summary>The page settled on (after a drag or a turn asked for).</summary>
        public event EventHandler<int> PositionChanged;

        /// <summary>While the user drags: how far (0-100 percent of a page) and which way.</summary>
        public event EventHandler<(double Percent, ScrollDirection Direction)> Scrolled;

        public event EventHandler<CarouselChild> TemplatedViewCreated;

        public event EventHandler<int> TemplatedViewDestroyed;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int CurrentPosition
        {
            get => (int)GetValue(CurrentPositionProperty);
            set => SetValue(CurrentPositionProperty, value);
        }

        public DataTemplate ItemTemplate { get; set; }

        /// <summary>Space between pages, in Forms units.</summary>
        public int InterPageSpacing { get; set; }

        public double ItemsWidth { get; set; }

        public double ItemsHeight { get; set; }

        public void Register(INativeControl nativeControl)
        {
            this.nativeControl = nativeControl;
        }

        /// <summary>Turns (smoothly) to the page at that position.</summary>
        public void ScrollTo(int position)
        {
            nativeControl?.SetPosition(position);
        }

        public void SendPositionChanged(int position)
        {
            CurrentPosition = position;
            PositionChanged?.Invoke(this, position);
        }

        public void SendScrolled(double percent, ScrollDirection direction)
        {
            Scrolled?.Invoke(this, (percent, direction));
        }

        public void SendCreateTemplatedView(CarouselChild child)
        {
            TemplatedViewCreated?.Invoke(this, child);
        }

        public void SendDestroyTemplatedView(int position)
        {
            TemplatedViewDestroyed?.Invoke(this, position);
        }

        /// <summary>Lets go of the native control; turns asked for later do nothing.</summary>
        public void Dispose()
        {
            nativeControl = null;
        }
    }

    /// <summary>A page's view as its template made it, and its position.</summary>
    public class CarouselChild
    {
        public CarouselChild(View view, int position)
        {
            View = view;
            Position = position;
        }

        public View View { get; }

        public int Position { get; }
    }

    /// <summary>The native carousel, as its element sees it.</summary>
    public interface INativeControl
    {
        void SetPosition(int position);
    }

    public enum ScrollDirection
    {
        Back,
        Forward,
    }
}
