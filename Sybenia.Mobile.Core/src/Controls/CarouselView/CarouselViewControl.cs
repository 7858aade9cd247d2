using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls.CarouselView
{
    /// <summary>
    /// A carousel in CarouselView.FormsPlugin's style: a page per item; a tap on a page tells its item.
    /// </summary>
    public class CarouselViewControl : View
    {
        private readonly List<IScrollableView> scrollableViews = new List<IScrollableView>();

        public event EventHandler<object> ItemTapped;

        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public void RegistrateScrollableViews(IScrollableView view)
        {
            scrollableViews.Add(view);
        }

        public void FireItemTapped(object item)
        {
            ItemTapped?.Invoke(this, item);
        }
    }

    /// <summary>A page that scrolls itself.</summary>
    public interface IScrollableView
    {
    }
}
