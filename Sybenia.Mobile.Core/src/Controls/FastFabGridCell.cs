using System;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// A grid cell whose platform view is made once and then rebound to other items as the grid scrolls.
    /// </summary>
    public class FastFabGridCell : ViewCell
    {
        bool inputTransparent;

        /// <summary>
        /// While true the cell takes no taps.
        /// </summary>
        public event Action<bool> InputTransparentChanged;

        public bool InputTransparent
        {
            get => inputTransparent;
            set
            {
                if (inputTransparent != value)
                {
                    inputTransparent = value;
                    InputTransparentChanged?.Invoke(value);
                }
            }
        }

        public bool IsSelected { get; private set; }

        /// <summary>
        /// The position of the item shown and the grid's item count.
        /// </summary>
        public int ItemPosition { get; private set; }

        public int ItemsCount { get; private set; }

        /// <summary>
        /// Before its view gets a renderer: a given size (in Forms units, 0 = none) is requested for the view.
        /// </summary>
        public void PrepareCell(Size size)
        {
            if (size.Width > 0)
            {
                View.WidthRequest = size.Width;
            }

            if (size.Height > 0)
            {
                View.HeightRequest = size.Height;
            }
        }

        public void SendSelectionChaned(bool isSelected)
        {
            IsSelected = isSelected;
            OnPropertyChanged(nameof(IsSelected));
        }

        /// <summary>
        /// The cell was tapped: its Tapped event is raised.
        /// </summary>
        public void InvokeCellSelected()
        {
            OnTapped();
        }

        public void InkoveItemPosition(int position, int count)
        {
            ItemPosition = position;
            ItemsCount = count;
        }

        /// <summary>
        /// The grid puts the cell aside for reuse: a cell frees here what it holds beyond its binding (the base holds
        /// nothing).
        /// </summary>
        public virtual void ReleaseResources()
        {
        }
    }
}
