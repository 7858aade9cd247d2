// Stand-in for Mono.Android's Android.Views.MotionEvent (no Android here): one finger's touch, made by the host or a
// test with Obtain as the system would deliver it; its raw place is on the screen, GetX/GetY in the receiving view.
using System;

namespace Android.Views
{
    public sealed partial class MotionEvent : Java.Lang.Object
    {
        float offsetX;
        float offsetY;

        MotionEvent()
        {
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, RawX = x, RawY = y };
        }

        /// <summary>A copy of the touch, in the same view's coordinates, that later offsets of the original don't move.</summary>
        public static MotionEvent Obtain(MotionEvent other)
        {
            var copy = Obtain(other.DownTime, other.EventTime, other.Action, other.RawX, other.RawY, MetaKeyStates.None);
            copy.OffsetLocation(other.offsetX, other.offsetY);
            return copy;
        }

        /// <summary>When the gesture's first touch went down, in milliseconds.</summary>
        public long DownTime { get; private set; }

        /// <summary>When this touch happened, in milliseconds.</summary>
        public long EventTime { get; private set; }

        public MotionEventActions Action { get; private set; }

        public float RawX { get; private set; }

        public float RawY { get; private set; }

        public int PointerCount => 1;

        public float GetX() => RawX + offsetX;

        public float GetY() => RawY + offsetY;

        public void OffsetLocation(float deltaX, float deltaY)
        {
            offsetX += deltaX;
            offsetY += deltaY;
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Mask = 255,
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
    }
}
