// Stand-in for Microsoft.AppCenter's AppCenter (no App Center here): Start records the secret and services.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// The platform this stand-in runs as; Start picks this platform's part of the secret.
        /// </summary>
        public const string Platform = "android";

        /// <summary>
        /// The full secret string given to the last Start, or null before any.
        /// </summary>
        public static string StartedWith { get; private set; }

        /// <summary>
        /// The secret of this platform taken from the last Start ("ios=..;android=.." or a plain secret).
        /// </summary>
        public static string AppSecret { get; private set; }

        public static IReadOnlyList<Type> Services { get; private set; } = new Type[0];

        public static void Start(string appSecret, params Type[] services)
        {
            StartedWith = appSecret;
            AppSecret = PlatformSecret(appSecret);
            Services = services ?? new Type[0];
        }

        static string PlatformSecret(string appSecret)
        {
            if (appSecret == null || !appSecret.Contains("="))
            {
                return appSecret;
            }

            foreach (var part in appSecret.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = part.Split(new[] { '=' }, 2);

                if (pair.Length == 2 && pair[0].Trim().Equals(Platform, StringComparison.OrdinalIgnoreCase))
                {
                    return pair[1].Trim();
                }
            }

            return null;
        }
    }
}
