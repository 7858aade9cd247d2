// Stand-in for Mono.Android's Android.Views.LayoutInflater (no Android here): inflates a layout of a loaded app: the
// file "Resources/layout/<name>.xml" embedded in the app's assembly, <name> being the field of the id in its
// Resource.Layout. An element names its view's class (a Java class name, a bare android.widget or android.view one, or
// a managed view's full name, as Xamarin.Android layouts do); android:id "@+id/<name>" is the field of Resource.Id;
// layout_width/height become its layout params (match_parent, wrap_content, dp or px). The views are made with the
// context (and no attributes), children in order.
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

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>The layout's root view; with a root given, the view is added to it and the root returned.</summary>
        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>The layout's root view; added to root (and root returned) only when attachToRoot.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var field = ResourceFields("Layout").FirstOrDefault(f => (int)f.GetRawConstantValue() == resource);
            var app = field?.DeclaringType.Assembly;
            var stream = app?.GetManifestResourceStream("Resources/layout/" + field.Name + ".xml")
                ?? throw new InvalidOperationException($"Layout resource ID #0x{resource:x} not found");

            var view = Create(app, XDocument.Load(stream).Root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }

            return view;
        }

        View Create(Assembly app, XElement element)
        {
            var className = element.Name.LocalName;
            var typeName = className.Contains('.')
                ? string.Join(".", className.Split('.').Select(s => char.ToUpperInvariant(s[0]) + s.Substring(1)))
                : "Android.Widget." + className;
            var type = typeof(View).Assembly.GetType(typeName) ?? typeof(View).Assembly.GetType("Android.Views." + className)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("Binary XML file: Error inflating class " + className);
            var view = (View)(type.GetConstructor(new[] { typeof(Context) }) != null
                ? Activator.CreateInstance(type, context)
                : Activator.CreateInstance(type, context, (IAttributeSet)null));
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                var name = id.Substring(id.IndexOf('/') + 1);
                view.Id = (int)(ResourceFields("Id").FirstOrDefault(f => f.Name == name && f.DeclaringType.Assembly == app)
                    ?? throw new InvalidOperationException("No id " + name)).GetRawConstantValue();
            }

            view.LayoutParameters = new ViewGroup.LayoutParams(Dimension(element, "layout_width"), Dimension(element, "layout_height"));
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(app, child));
            }

            return view;
        }

        int Dimension(XElement element, string name)
        {
            var value = (string)element.Attribute(AndroidNs + name) ?? "wrap_content";
            return value == "match_parent" || value == "fill_parent" ? ViewGroup.LayoutParams.MatchParent
                : value == "wrap_content" ? ViewGroup.LayoutParams.WrapContent
                : value.EndsWith("px") ? int.Parse(value.Replace("px", string.Empty))
                : (int)Math.Round(float.Parse(value.Replace("dp", string.Empty), System.Globalization.CultureInfo.InvariantCulture) * context.Resources.DisplayMetrics.Density);
        }

        /// <summary>The id fields of kind (Layout, Id) of each loaded app's Resource (in the namespace named as its assembly).</summary>
        static FieldInfo[] ResourceFields(string kind)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.IsDynamic ? null : a.GetType(a.GetName().Name + ".Resource+" + kind))
                .Where(t => t != null)
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.IsLiteral).ToArray();
        }
    }
}
