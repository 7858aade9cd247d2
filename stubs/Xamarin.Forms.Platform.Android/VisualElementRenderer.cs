// Stand-in for Xamarin.Forms.Platform.Android's VisualElementRenderer and FormsViewGroup (the real assembly needs
// Android): a view group rendering one element. It follows the element's property changes, is the provider its
// effects attach to, and (unless AutoPackage is off) gives each child element a renderer whose view it holds, as children
// come and go. Its view goes where its element is laid out, and its children's views go where theirs are.
using System;
using System.ComponentModel;
using Xamarin.Forms.Internals;
using Android.Content;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsViewGroup : AViewGroup
    {
        public FormsViewGroup(Context context)
            : base(context)
        {
        }
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer, IEffectControlProvider
        where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context)
            : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        protected VisualElementRenderer()
            : this(Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        public VisualElementTracker Tracker { get; private set; }

        public AViewGroup ViewGroup => this;

        public AView View => this;

        /// <summary>Whether child elements get renderers here.</summary>
        protected bool AutoPackage { get; set; } = true;

        VisualElement IVisualElementRenderer.Element => Element;

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            if (!(element is TElement typed))
            {
                throw new ArgumentException($"Element is not of type {typeof(TElement)}", nameof(element));
            }

            SetElement(typed);
        }

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            Element = element ?? throw new ArgumentNullException(nameof(element));
            if (oldElement != null)
            {
                Release(oldElement);
            }

            element.PropertyChanged += OnPropertyChanged;
            element.BatchCommitted += OnBatchCommitted;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
            if (AutoPackage)
            {
                element.ChildAdded += OnChildAdded;
                element.ChildRemoved += OnChildRemoved;
                foreach (var child in ((IElementController)element).LogicalChildren)
                {
                    AddChild(child);
                }
            }

            Tracker = Tracker ?? new VisualElementTracker(this);
            element.EffectControlProvider = this;
        }

        public void UpdateLayout()
        {
            Tracker?.UpdateLayout();
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual void OnRegisterEffect(PlatformEffect effect)
        {
            effect.SetContainer(this);
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
            {
                OnRegisterEffect(platformEffect);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            if (Element == null)
            {
                return;
            }

            foreach (var child in ((IElementController)Element).LogicalChildren)
            {
                if (child is VisualElement visual)
                {
                    Platform.GetRenderer(visual)?.UpdateLayout();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Release(Element);
                if (Platform.GetRenderer(Element) == this)
                {
                    Platform.SetRenderer(Element, null);
                }

                Element = null;
            }

            base.Dispose(disposing);
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnElementPropertyChanged(sender, e);
        }

        /// <summary>The element was laid out anew: so is the view (Android would in its next layout pass).</summary>
        void OnBatchCommitted(object sender, EventArg<VisualElement> e)
        {
            Tracker?.UpdateLayout();
        }

        void Release(TElement element)
        {
            element.PropertyChanged -= OnPropertyChanged;
            element.BatchCommitted -= OnBatchCommitted;
            element.ChildAdded -= OnChildAdded;
            element.ChildRemoved -= OnChildRemoved;
            if (element.EffectControlProvider == this)
            {
                element.EffectControlProvider = null;
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                RemoveChild(child);
            }
        }

        void OnChildAdded(object sender, ElementEventArgs e)
        {
            AddChild(e.Element);
        }

        void OnChildRemoved(object sender, ElementEventArgs e)
        {
            RemoveChild(e.Element);
        }

        void AddChild(Element child)
        {
            if (child is VisualElement visual)
            {
                var renderer = Platform.CreateRendererWithContext(visual, Context);
                Platform.SetRenderer(visual, renderer);
                AddView(renderer.View);

                // A page held by a page (pushed onto a navigation page) fills it, as the platform's containers lay it out;
                // its view follows even when the page already had those bounds.
                if (visual is Page page && Element is Page)
                {
                    page.Layout(new Rectangle(0, 0, Element.Width, Element.Height));
                    renderer.UpdateLayout();
                }
            }
        }

        void RemoveChild(Element child)
        {
            var renderer = child is VisualElement visual ? Platform.GetRenderer(visual) : null;
            if (renderer != null && renderer.View.Parent == this)
            {
                RemoveView(renderer.View);
                renderer.Dispose();
            }
        }
    }
}
