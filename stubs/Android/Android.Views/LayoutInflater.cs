// Stand-in for Mono.Android's Android.Views.LayoutInflater (no Android here): inflates a layout of the app (the
// assembly of the context's class): the file "Resources/layout/<name>.xml" embedded in it, <name> being the field of
// the id in its Resource.Layout. An element names its view's class (a Java class name, or a bare android.widget or
// android.view one); android:id "@+id/<name>" is the field of Resource.Id; layout_width/height become its layout
// params (match_parent, wrap_content or dp). The views are made with the context, children in order.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;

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
            var app = context.GetType().Assembly;
            var name = ResourceName(app, "Layout", resource);
            var stream = name == null ? null : app.GetManifestResourceStream("Resources/layout/" + name + ".xml");
            if (stream == null)
            {
                throw new InvalidOperationException($"Layout resource ID #0x{resource:x} not found");
            }

            var view = Create(app, XDocument.Load(stream).Root);
            root?.AddView(view);
            return root ?? view;
        }

        View Create(Assembly app, XElement element)
        {
            var className = element.Name.LocalName;
            var typeName = className.Contains('.')
                ? string.Join(".", className.Split('.').Select(s => char.ToUpperInvariant(s[0]) + s.Substring(1)))
                : "Android.Widget." + className;
            var type = typeof(View).Assembly.GetType(typeName) ?? typeof(View).Assembly.GetType("Android.Views." + className) ?? app.GetType(typeName)
                ?? throw new InvalidOperationException("Error inflating class " + className);
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                view.Id = ResourceId(app, id.Substring(id.IndexOf('/') + 1));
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
                : (int)Math.Round(float.Parse(value.Replace("dp", string.Empty), System.Globalization.CultureInfo.InvariantCulture) * context.Resources.DisplayMetrics.Density);
        }

        static FieldInfo[] ResourceFields(Assembly app, string kind)
        {
            return app.GetTypes().Where(t => t.Name == kind && t.DeclaringType?.Name == "Resource")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.IsLiteral).ToArray();
        }

        static string ResourceName(Assembly app, string kind, int id)
        {
            return ResourceFields(app, kind).FirstOrDefault(f => (int)f.GetRawConstantValue() == id)?.Name;
        }

        static int ResourceId(Assembly app, string name)
        {
            return (int)(ResourceFields(app, "Id").FirstOrDefault(f => f.Name == name) ?? throw new InvalidOperationException("No id " + name)).GetRawConstantValue();
        }
    }
}
