namespace X.Forms.Droid
{
    using System;
    using System.Reflection;
    using X.Forms.Core;

    /// <summary>
    /// The app's own process as X.Forms sees it: assemblies load by name, and the list is what the process has loaded.
    /// </summary>
    internal class XAppDomain : XIAppDomain
    {
        public Assembly Load(string name)
        {
            return Assembly.Load(name);
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }
    }
}
