// Stand-in for Mono.Android's Context.PackageName, PackageManager, FilesDir and GetString (no Android here). The app's
// package is the assembly the context's class is in (its name lower-cased, as Android names a package); the app's
// private files are in "data/<package>/files" of the device's data folder, named by the environment variable
// SYBENIA_DATA_STORAGE, else "sybenia-data-storage" in the temp folder; its string resources are the <string>s of
// the "strings.xml" files embedded in that assembly, found by the name of the id's field in its Resource.String.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.PM;

namespace Android.Content
{
    public abstract partial class Context
    {
        Assembly App => GetType().Assembly;

        public virtual string PackageName => App.GetName().Name.ToLowerInvariant();

        public virtual PackageManager PackageManager => new PackageManager(App);

        /// <summary>Made when first asked for, as on Android.</summary>
        public virtual Java.IO.File FilesDir
        {
            get
            {
                var root = System.Environment.GetEnvironmentVariable("SYBENIA_DATA_STORAGE");
                var dir = Path.Combine(string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "sybenia-data-storage") : root, "data", PackageName, "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public string GetString(int resId)
        {
            var name = App.GetTypes().Where(t => t.Name == "String" && t.DeclaringType?.Name == "Resource")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(f => f.IsLiteral && f.GetRawConstantValue() is int id && id == resId)?.Name;
            var value = App.GetManifestResourceNames().Where(r => r.EndsWith("strings.xml"))
                .SelectMany(r => XDocument.Load(App.GetManifestResourceStream(r)).Root.Elements("string"))
                .FirstOrDefault(s => name != null && (string)s.Attribute("name") == name);
            return value?.Value ?? throw new System.InvalidOperationException($"String resource ID #0x{resId:x} not found");
        }
    }
}
