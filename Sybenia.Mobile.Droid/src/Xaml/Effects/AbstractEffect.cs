/*
 * Base classes for the app's Android platform effects, under the group name "Sybenia", which
 * Xamarin.Forms prefixes to each exported effect name when resolving it. The non-generic base
 * gives typed access to the routing effect, the element and the native control, with exceptions on
 * a mismatch. The generic base fetches all three, in that order, when the effect attaches.
 */
using System;
using System.Linq;
using X.Forms.Core.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName("Sybenia")]

namespace Sybenia.Mobile.Droid.Xaml.Effects
{
    public abstract class AbstractEffect : PlatformEffect
    {
        /// <summary>
        /// Returns the first effect on the element that is a T and throws when there is none.
        /// </summary>
        protected T GetEffect<T>() where T : RoutingEffect
        {
            var result = Element.Effects
                                .FirstOrDefault(e => e is T) as T;
            if (result != null)
            {
                return result;
            }

            throw new Exception($"{GetType()}: Can not get {typeof(T)}");
        }

        protected T GetElement<T>() where T : Element
        {
            if (Element == null)
            {
                throw new Exception($"{GetType()}: Element == null");
            }

            if (Element is T element)
            {
                return element;
            }

            throw new Exception($"{GetType()}: Element is not {typeof(T)}");
        }

        /// <summary>
        /// Unlike the other getters, a missing control yields null instead of an exception, so
        /// control may be null in subclasses; a control of another type still throws.
        /// </summary>
        protected T GetControl<T>() where T : Android.Views.View
        {
            if (Control == null)
            {
                return null;
            }

            if (Control is T view)
            {
                return view;
            }

            throw new Exception($"{GetType()}: Control is not {typeof(T)}");
        }

        protected override void OnDetached()
        {
        }
    }

    public abstract class AbstractEffect<TEffect, TElement, TControl> : AbstractEffect
        where TEffect : RoutingEffect
        where TElement : Element
        where TControl : Android.Views.View
    {
        protected TEffect   effect;
        protected TElement  element;
        protected TControl  control;

        protected override void OnAttached()
        {
            // An exception from any getter stops the rest, leaving the later fields unset.
            effect  = GetEffect<TEffect>();
            element = GetElement<TElement>();
            control = GetControl<TControl>();
        }
    }
}
