// Stand-in for Mono.Android's Android.Content.PM.PackageManager (no Android here): it knows the app's own package
// only, whose version is the version of the app's assembly.
using System;
using System.Reflection;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }
    }

    public partial class PackageManager : Java.Lang.Object
    {
        readonly Assembly app;

        internal PackageManager(Assembly app)
        {
            this.app = app;
        }

        /// <summary>The version without its build metadata ("1.2.0+abc" gives "1.2.0").</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != app.GetName().Name.ToLowerInvariant())
                throw new ArgumentException($"NameNotFoundException: {packageName}");
            var version = app.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? app.GetName().Version.ToString();
            return new PackageInfo { PackageName = packageName, VersionName = version.Split('+')[0] };
        }
    }
}
