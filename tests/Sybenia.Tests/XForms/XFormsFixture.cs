using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Websockets.Droid;
using X.Forms.Core;
using Xunit;
using XFramework = X.Forms.Core.Framework.Framework;

namespace Sybenia.Tests.XForms
{
    /// <summary>
    /// X.Forms keeps its logger, request tables and ping queue in statics, so its tests run one at a time in
    /// this collection, on one platform start: Forms.Init, the websocket link, Framework.Initialize.
    /// </summary>
    [CollectionDefinition("XForms")]
    public class XFormsCollection : ICollectionFixture<XFormsFixture>
    {
    }

    public class XFormsFixture
    {
        public XFormsFixture()
        {
            Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
            WebsocketConnection.Link();
            XFramework.Initialize(new Domain(), new XLogger(Log));
        }

        public static RecordingWriter Log { get; } = new RecordingWriter();

        /// <summary>Polls until the condition holds, at most the given seconds.</summary>
        public static async Task<bool> WaitUntil(Func<bool> condition, double seconds = 5)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);

            while (!condition())
            {
                if (DateTime.UtcNow > end)
                {
                    return false;
                }

                await Task.Delay(20);
            }

            return true;
        }

        class Domain : XIAppDomain
        {
            public Assembly Load(string name) => Assembly.Load(name);

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        }
    }

    public class RecordingWriter : XIStorageWriter
    {
        public ConcurrentQueue<string> Lines { get; } = new ConcurrentQueue<string>();

        public bool Fail { get; set; }

        public Task WriteToStorageAsync(string message)
        {
            if (Fail)
            {
                throw new System.IO.IOException("disk full");
            }

            Lines.Enqueue(message);
            return Task.CompletedTask;
        }

        public string Find(string start) => Lines.LastOrDefault(l => l.StartsWith(start, StringComparison.Ordinal));

        /// <summary>The last line starting so, waiting a little for it: logging runs in the background.</summary>
        public async Task<string> Wait(string start)
        {
            await XFormsFixture.WaitUntil(() => Find(start) != null, 2);
            return Find(start);
        }
    }
}
