using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// Picks an item type for each item, and a template and fixed row height for each type. Types 0 and 1 are the
    /// grids' own (header, footer). SelectTemplate takes an item or a type (an int).
    /// </summary>
    public abstract class FabItemSelector : DataTemplateSelector
    {
        public abstract int TypeForContext(object item);

        public abstract double HeightForType(int viewType);

        protected abstract DataTemplate TemplateForType(int viewType);

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return TemplateForType(item is int viewType ? viewType : TypeForContext(item));
        }
    }

    /// <summary>
    /// The item types of a collection without a FabItemSelector: one type, rows as high as their content.
    /// </summary>
    public static class FabListItemConfig
    {
        const int ItemType = 2;

        public static int TypeForContext(object item) => ItemType;

        /// <summary>
        /// 0: no fixed height, the row is measured.
        /// </summary>
        public static double HeightForType(int viewType) => 0;
    }
}
