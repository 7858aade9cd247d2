// Stand-in for the permissions Android's package manager holds for the app (no Android here): every permission is
// granted unless the stand-in device was set to deny it; each request the app makes is recorded.
using System.Collections.Generic;

namespace Android.Content.PM
{
    /// <summary>
    /// The stand-in device's permission table, one for the process as Android keeps one per app. Set it up with
    /// <see cref="Deny"/> and <see cref="Grant"/>; <see cref="Reset"/> grants everything again and forgets requests.
    /// </summary>
    public static class DevicePermissions
    {
        static readonly object sync = new object();
        static readonly HashSet<string> denied = new HashSet<string>();
        static readonly List<(string[] Permissions, int RequestCode)> requests = new List<(string[], int)>();

        public static void Deny(params string[] permissions)
        {
            lock (sync)
                denied.UnionWith(permissions);
        }

        public static void Grant(params string[] permissions)
        {
            lock (sync)
                denied.ExceptWith(permissions);
        }

        public static void Reset()
        {
            lock (sync)
            {
                denied.Clear();
                requests.Clear();
            }
        }

        public static Permission Check(string permission)
        {
            lock (sync)
                return permission != null && !denied.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        /// <summary>Every request made so far, oldest first, as the app passed it.</summary>
        public static IReadOnlyList<(string[] Permissions, int RequestCode)> Requests
        {
            get
            {
                lock (sync)
                    return requests.ToArray();
            }
        }

        internal static void Record(string[] permissions, int requestCode)
        {
            lock (sync)
                requests.Add(((string[])permissions.Clone(), requestCode));
        }
    }
}
