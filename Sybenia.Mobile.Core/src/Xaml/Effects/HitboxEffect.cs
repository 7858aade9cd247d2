using System;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Xaml.Effects
{
    /// <summary>
    /// Gives the element a touch area larger by _Border (Forms units) in which taps, double taps, long presses,
    /// swipes and pans raise this effect's events, with the element as sender; none while _IsDisabled.
    /// </summary>
    public class HitboxEffect : RoutingEffect, IGestureController
    {
        private Element element;

        public HitboxEffect()
            : base("Sybenia.HitboxEffect")
        {
        }

        public event EventHandler _Tap;

        public event EventHandler _DoubleTap;

        public event EventHandler _LongPress;

        public event EventHandler<SwipeDirection> _OnSwipped;

        public event EventHandler<PanEventArgs> _OnPan;

        public Thickness _Border { get; set; }

        public bool _IsDisabled { get; set; }

        public bool IsDisabled() => _IsDisabled;

        public Rectangle AddBorder(Rectangle rect)
        {
            return new Rectangle(rect.X - _Border.Left, rect.Y - _Border.Top, rect.Width + _Border.HorizontalThickness, rect.Height + _Border.VerticalThickness);
        }

        public void SetElement(Element element)
        {
            this.element = element;
        }

        /// <summary>
        /// Whether the event of that name has a listener.
        /// </summary>
        public bool HasEvent(string name)
        {
            switch (name)
            {
                case nameof(_Tap): return _Tap != null;
                case nameof(_DoubleTap): return _DoubleTap != null;
                case nameof(_LongPress): return _LongPress != null;
                case nameof(_OnSwipped): return _OnSwipped != null;
                case nameof(_OnPan): return _OnPan != null;
                default: return false;
            }
        }

        public bool HasAnyEvent() => _Tap != null || _DoubleTap != null || _LongPress != null || _OnSwipped != null || _OnPan != null;

        public void FireLongPressed() => _LongPress?.Invoke(element, EventArgs.Empty);

        public void FireOnTapped() => _Tap?.Invoke(element, EventArgs.Empty);

        public void FireOnDoubleTapped() => _DoubleTap?.Invoke(element, EventArgs.Empty);

        public void FireOnSwipped(SwipeDirection direction) => _OnSwipped?.Invoke(element, direction);

        public void FireOnPan(PanEventArgs args) => _OnPan?.Invoke(element, args);
    }

    /// <summary>
    /// What a platform's gesture tracker tells the effect it tracks for.
    /// </summary>
    public interface IGestureController
    {
        void SetElement(Element element);

        bool HasEvent(string name);

        bool HasAnyEvent();

        void FireLongPressed();

        void FireOnTapped();

        void FireOnDoubleTapped();

        void FireOnSwipped(SwipeDirection direction);

        void FireOnPan(PanEventArgs args);
    }

    /// <summary>
    /// A pan's state; while running, the distance moved (Forms units), and at its end the lift velocity.
    /// </summary>
    public class PanEventArgs : EventArgs
    {
        public PanEventArgs(GestureStatus status)
            : this(Point.Zero, Point.Zero, status)
        {
        }

        public PanEventArgs(Point totalDistance, Point velocity, GestureStatus status)
        {
            TotalDistance = totalDistance;
            Velocity = velocity;
            Status = status;
        }

        public Point TotalDistance { get; }

        public Point Velocity { get; }

        public GestureStatus Status { get; }
    }
}
