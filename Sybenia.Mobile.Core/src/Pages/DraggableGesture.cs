using System;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages
{
    /// <summary>
    /// Content with a panel (DraggableView, part of the content) dragged up and down over its height: released, the
    /// panel settles open (at the bottom) or closed (OffsetY from the top).
    /// </summary>
    public class DraggableGesture : ContentView, IDraggableView
    {
        /// <summary>True: the panel is (or settles) past half way down.</summary>
        public event EventHandler<bool> Moving;

        public event EventHandler ReachedToTop;

        public event EventHandler ReachedToBottom;

        public View DraggableView { get; set; }

        /// <summary>Where the closed panel rests, from the top (Forms units).</summary>
        public double OffsetY { get; set; }

        public void OnMoving(bool isTop) => Moving?.Invoke(this, isTop);

        public void OnReachedToTop() => ReachedToTop?.Invoke(this, EventArgs.Empty);

        public void OnReachedToBottom() => ReachedToBottom?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>What a draggable panel is told as it moves.</summary>
    public interface IDraggableView
    {
        void OnMoving(bool isTop);

        void OnReachedToTop();

        void OnReachedToBottom();
    }
}
