// Stand-in for Xamarin.Forms.Platform.Android's Platform renderer lookup (the real one needs Android): an element gets
// the renderer registered for its type or the nearest base type, else a plain one, and keeps it (a rendered element is
// platform-enabled: Forms lays out a layout's children only when all are).
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static partial class Platform
    {
        internal static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null, propertyChanged: (b, o, n) => ((VisualElement)b).IsPlatformEnabled = n != null);

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement bindable)
        {
            return (IVisualElementRenderer)bindable?.GetValue(RendererProperty);
        }

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value)
        {
            bindable.SetValue(RendererProperty, value);
            bindable.IsPlatformEnabled = value != null;
        }

        /// <summary>What renders an element nobody registered a renderer for: a view group holding its children's views.</summary>
        public class DefaultRenderer : VisualElementRenderer<VisualElement>
        {
            public DefaultRenderer(Context context)
                : base(context)
            {
            }
        }
    }
}
