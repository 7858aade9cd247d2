/*
 * Supplies pages to an Android ViewPager from a carousel control's items. Each item becomes a
 * Xamarin.Forms view: it is inflated if it is a DataTemplate, used as is if it is already a view,
 * or otherwise built from the control's item template. That view is then converted to a native
 * view. The item list is copied once when the adapter is built. Each native page carries a Tag
 * holding its item so GetItemPosition can find it in that list later, and taps on any page are
 * forwarded to the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V4.View;
using Android.Views;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Controls.CarouselView;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Droid.Native.Extensions;
using Java.Lang;
using Xamarin.Forms;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using View = Xamarin.Forms.View;

namespace Sybenia.Mobile.Droid.Native.Controls.CarouselLayout
{
    public class PageAdapter : PagerAdapter
    {
        /// <summary>
        /// Copy of the control's items made in the constructor, so later changes to the original
        /// collection are not reflected here; null when the control had no items source.
        /// </summary>
        public readonly List<object> Source;

        private readonly CarouselViewControl Element;

        public PageAdapter(CarouselViewControl element) {
            Element = element;
            Source  = Element.ItemsSource != null
                ? new List<object>(Element.ItemsSource.GetList())
                : null;
        }

        /// <summary>
        /// With no source the pager gets zero pages.
        /// </summary>
        public override int Count => Source?.Count ?? 0;

        /// <summary>
        /// InstantiateItem returns the native view itself as the page key, so a page matches its
        /// view by reference.
        /// </summary>
        public override bool IsViewFromObject(Android.Views.View view, Object @object) { return view == @object; }

        public override Object InstantiateItem(ViewGroup container, int position) {
            View formsView = null;

            object objContext = null;

            if (Source != null) {
                if (Source?.Count > 0) {
                    objContext = Source.Cast<object>().ElementAt(position);
                }
            }

            var dataTemplate = objContext as DataTemplate;
            var view         = objContext as View;

            if (dataTemplate != null) {
                formsView = (View) dataTemplate.CreateContent();
            }
            else if (view != null) {
                formsView = view;
            }
            else {
                // Reached when the item is neither a template nor a view: a selector picks a
                // template per item, otherwise the single ItemTemplate is used.
                var selector = Element.ItemTemplate as DataTemplateSelector;
                if (selector != null) {
                    formsView = (View) selector.SelectTemplate(objContext, Element).CreateContent();
                }
                else {
                    formsView = (View) Element.ItemTemplate.CreateContent();
                }

                // Only templated views get the item as binding context; an item that is itself a
                // view keeps its own.
                formsView.BindingContext = objContext;
            }

            if (formsView is IScrollableView scrollableViewLayout) {
                Element.RegistrateScrollableViews(scrollableViewLayout);
            }

            formsView.Parent = Element;
            // A view item can be instantiated again when the pager recreates its page, so earlier
            // ItemTapCommand recognizers are removed first; otherwise one tap would fire
            // FireItemTapped several times. Other tap recognizers stay in place.
            foreach (var oldTap in formsView.GestureRecognizers.OfType<TapGestureRecognizer>()
                         .Where(tap => tap.Command is ItemTapCommand).ToList()) {
                formsView.GestureRecognizers.Remove(oldTap);
            }
            formsView.GestureRecognizers.Add(new TapGestureRecognizer() {
                Command = new ItemTapCommand(() => ViewTapped(formsView))
            });

            var currentView = formsView.ToAndroid(GetSize(formsView));

            // Links the native page back to its item for GetItemPosition.
            currentView.Tag = new Tag() {BindingContext = objContext};
            container.AddView(currentView);
            return currentView;
        }

        void ViewTapped(View sender) { Element.FireItemTapped(sender?.BindingContext); }

        /// <summary>
        /// Marker type that lets the adapter tell its own tap recognizers apart from ones the view
        /// already had.
        /// </summary>
        private class ItemTapCommand : Command
        {
            public ItemTapCommand(Action execute) : base(execute) { }
        }

        public override void DestroyItem(ViewGroup container, int position, Object @object) {
            var viewPager = (ViewPager) container;
            var view      = (Android.Views.View) @object;
            viewPager.RemoveView(view);
            view.Dispose();
        }

        /// <summary>
        /// ViewPager asks this after a data change: the page keeps the item's current index in
        /// Source, or gets PositionNone so the pager destroys it when its item is gone. Example: an
        /// item now at index 2 moves its page to 2.
        /// </summary>
        public override int GetItemPosition(Object @object) {
            var view      = (Android.Views.View) @object;
            var tag       = (Tag) view.Tag;
            var itemIndex = Source.IndexOf(tag.BindingContext);
            if (itemIndex == -1) {
                return PositionNone;
            }

            return itemIndex;
        }

        /// <summary>
        /// Requested sizes above 1 win, else the control's bounds are used. If either side is still
        /// below 1, the bounds have not been laid out yet. The view is then measured and laid out
        /// at the control's width and its requested height, and the control's bounds are returned.
        /// Example: WidthRequest -1 with bounds 360x200 gives a 360-wide page.
        /// </summary>
        Rectangle GetSize(View formsView) {
            var width  = formsView.WidthRequest > 1 ? formsView.WidthRequest : Element.Bounds.Width;
            var height = formsView.HeightRequest > 1 ? formsView.HeightRequest : Element.Bounds.Height;
            if (width < 1 || height < 1) {
                var sizeRequest = formsView.Measure(Element.Bounds.Size.Width, Element.Bounds.Size.Height,
                    MeasureFlags.IncludeMargins);
                Layout.LayoutChildIntoBoundingRegion(formsView, new Rectangle(0, 0, Element.Bounds.Size.Width,
                    sizeRequest.Request.Height));
                width  = Element.Bounds.Size.Width;
                height = Element.Bounds.Size.Height;
            }

            return new Rectangle(0, 0, width, height);
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in an Android View.Tag.
    /// </summary>
    public class Tag : Object
    {
        public object BindingContext { get; set; }
    }
}
