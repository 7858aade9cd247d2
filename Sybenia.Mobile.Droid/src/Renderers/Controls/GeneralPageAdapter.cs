using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Droid.Renderers.Base;
using X.Forms.Droid.Helpers;
using Xamarin.Forms;
using ViewGroup = Android.Views.ViewGroup;
using AView = Android.Views.View;
using XView = Xamarin.Forms.View;
using Object = Java.Lang.Object;

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
    /// <summary>
    /// General page adapter.
    /// </summary>
    public class GeneralPageAdapter : PagerAdapter
    {
        /// <summary>
        /// Source
        /// </summary>
        private readonly IList _source;

        /// <summary>
        /// Main Xamarin Element
        /// </summary>
        private Carousel _element;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralPageAdapter"/> class.
        /// </summary>
        /// <param name="element">Element.</param>
        public GeneralPageAdapter(Carousel element)
        {
            // The items are copied when the adapter is built, so later changes to the source need
            // a new adapter.
            _element = element;
            _source = _element.ItemsSource.ToList();
        }

        public GeneralPageAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        { }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public override int Count => _source.Count;

        /// <summary>
        /// Determines whether view from specified object
        /// </summary>
        /// <returns>Use info.</returns>
        /// <param name="view">View.</param>
        /// <param name="object">Object</param>
        public override bool IsViewFromObject(AView view, Object @object)
        {
            // Each page's wrapper view is the key object returned by InstantiateItem, so identity
            // is all that is needed.
            return view == @object;
        }

        /// <summary>
        /// Instantiates the item.
        /// </summary>
        /// <returns>The item.</returns>
        /// <param name="container">Used container.</param>
        /// <param name="position">Positions.</param>
        public override Object InstantiateItem(ViewGroup container, int position)
        {
            Context context = container.Context;
            // A position with no item yields null, and that null goes to template creation and the
            // binding context.
            object item = _source.ElementAtOrDefault(position);

            // CreateXView returns null when the template is neither a selector nor an
            // ElementTemplate. Setting the binding context on that null then throws.
            XView xview = CreateXView(_element.ItemTemplate, _element, item);

            xview.BindingContext = item;

            var wrapper = new AViewWrapper(context, xview, _element);
            // ItemsWidth and ItemsHeight are in dp and give every page a fixed pixel size.
            int width = DeviceHelper.ConvertDpToPixels(_element.ItemsWidth);
            int height = DeviceHelper.ConvertDpToPixels(_element.ItemsHeight);
            wrapper.LayoutParameters = new ViewGroup.LayoutParams(width, height);

            ((global::Android.Support.V4.View.ViewPager)container).AddView(wrapper);
            _element.SendCreateTemplatedView(new CarouselChild(xview, position));
            return wrapper;
        }

        /// <summary>
        /// Destroys the item.
        /// </summary>
        /// <param name="container">Used container</param>
        /// <param name="position">Destroys item position</param>
        /// <param name="object">Destroys object</param>
        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            var viewpager = (global::Android.Support.V4.View.ViewPager)container;
            var wrapper = (AViewWrapper)@object;
            viewpager.RemoveView(wrapper);
            wrapper.RemoveFromParent();
            _element?.SendDestroyTemplatedView(position);
        }

        /// <summary>
        /// The key objects returned by InstantiateItem are wrappers, so this usually reports
        /// PositionUnchanged. IndexOf returns -1, which is PositionNone, for an item that is gone.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            if (@object is ObjectJavaBox<object> innerObject)
            {
                return _source.IndexOf(innerObject.Instance);
            }
            else
            {
                return PositionUnchanged;
            }
        }

        /// <summary>
        /// Create new XView from specified source data.
        /// </summary>
        /// <returns>The XView.</returns>
        /// <param name="template">Template.</param>
        /// <param name="bindable">Bindable.</param>
        /// <param name="item">Item.</param>
        private XView CreateXView(DataTemplate template, BindableObject bindable, object item = null)
        {
            // The selector is resolved again, since a selector can return another selector.
            // Without an item, a selector returns null.
            if (template is DataTemplateSelector selectable && item != null)
            {
                DataTemplate selector = selectable.SelectTemplate(item, bindable);
                return CreateXView(selector, bindable, item);
            }

            var more = template as ElementTemplate;
            if (more != null)
            {
                return more.CreateContent() as XView;
            }

            return null;
        }
    }
}
