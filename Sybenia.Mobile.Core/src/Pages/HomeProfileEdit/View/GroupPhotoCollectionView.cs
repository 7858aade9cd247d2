using System.Collections;
using Sybenia.Mobile.Core.Controls;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.HomeProfileEdit.View
{
    /// <summary>
    /// The profile's photos: the first large (2x2), the rest in MaxItemsPerRow columns; a photo dragged onto another
    /// changes places with it in ItemsSource.
    /// </summary>
    public class GroupPhotoCollectionView : Xamarin.Forms.View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(GroupPhotoCollectionView));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Its cells are GroupPhotoCells.
        /// </summary>
        public DataTemplate ItemTemplate { get; set; }

        public int MaxItemsPerRow { get; set; } = 3;

        /// <summary>
        /// The item at from moves to to (a list source changes; others are read only).
        /// </summary>
        public void OnReorderCollection(int from, int to)
        {
            if (ItemsSource is IList list && !list.IsReadOnly && !list.IsFixedSize)
            {
                var item = list[from];
                list.RemoveAt(from);
                list.Insert(to, item);
            }
        }
    }

    /// <summary>
    /// A photo of the grid; a cell with no photo (no binding context) is empty and stays in place.
    /// </summary>
    public class GroupPhotoCell : FastFabGridCell
    {
        public bool IsEmpty() => BindingContext == null;
    }
}
