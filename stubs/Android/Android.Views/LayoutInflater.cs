// Stand-in for Mono.Android's Android.Views.LayoutInflater (no Android here): a layout's id is a field of a loaded
// app's Resource.Layout (in the namespace named as the app's assembly), and its file that app's embedded "Resources/layout/<name>.xml"; the file's root element
// names the view's class (a managed view's full name, as Xamarin.Android layouts do), made with its (Context,
// IAttributeSet) constructor; given a parent, it takes the layout's android:layout_width/height (match_parent,
// wrap_content or a size in px).
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var (app, name) = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.IsDynamic ? null : a.GetType(a.GetName().Name + ".Resource+Layout"))
                .Where(t => t != null)
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Where(f => f.IsLiteral && f.GetRawConstantValue() is int id && id == resource)
                .Select(f => (f.DeclaringType.Assembly, f.Name)).FirstOrDefault();
            var stream = app?.GetManifestResourceStream($"Resources/layout/{name}.xml")
                ?? throw new InvalidOperationException($"Resource ID #0x{resource:x} is no layout");
            var element = XDocument.Load(stream).Root;
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(element.Name.LocalName)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException($"Binary XML file: Error inflating class {element.Name.LocalName}");
            var view = (View)Activator.CreateInstance(type, context, (IAttributeSet)null);
            if (root != null)
            {
                view.LayoutParameters = new ViewGroup.LayoutParams(Size(element, "layout_width"), Size(element, "layout_height"));
                if (attachToRoot)
                {
                    root.AddView(view);
                    return root;
                }
            }

            return view;
        }

        static int Size(XElement element, string attribute)
        {
            var value = (string)element.Attribute(AndroidNs + attribute);
            return value == "match_parent" || value == "fill_parent" ? ViewGroup.LayoutParams.MatchParent
                : value == "wrap_content" ? ViewGroup.LayoutParams.WrapContent : int.Parse(value.Replace("px", string.Empty));
        }
    }
}
