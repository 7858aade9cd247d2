using System;
using Sybenia.Mobile.Core.Services.Streaming.Red5;

namespace Sybenia.Mobile.Core
{
    /// <summary>
    /// The payment keys, from the environment (SYBENIA_MERCHANT_ID, SYBENIA_STRIPE_PK); null when unset. The streaming
    /// server broadcasts are played from (RTSP, port 8554, application "live"): SYBENIA_RED5_HOST, else this machine;
    /// its licence key from SYBENIA_RED5_LICENSE_KEY (unset: none).
    /// </summary>
    public static class AppConfiguration
    {
        public static string MerchantId => Environment.GetEnvironmentVariable("SYBENIA_MERCHANT_ID");

        public static string StripePK => Environment.GetEnvironmentVariable("SYBENIA_STRIPE_PK");

        public static Red5Connection Red5Connection => new Red5Connection
        {
            Host = Environment.GetEnvironmentVariable("SYBENIA_RED5_HOST") ?? "127.0.0.1",
            Port = 8554,
            ContextName = "live",
            LicenseKey = Environment.GetEnvironmentVariable("SYBENIA_RED5_LICENSE_KEY"),
        };

        public static Red5Video Red5Video => new Red5Video { BufferTime = 0.5f, StreamBufferTime = 2, AudioSampleRate = 44100 };
    }
}
