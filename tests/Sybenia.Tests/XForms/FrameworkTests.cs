/*
 * Checks X.Forms' Framework against an XML resource embedded in this assembly. Loading the
 * assembly first lets the "probe" alias resolve to ProbeNode. The tests then assert the built
 * tree's child order, its parents and references, which nodes were started, and the lines written
 * to the fixture's shared log. A missing resource is shown to give an empty root. Crash reporting
 * is checked to pick its key and services from Host.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using X.Forms.Core;
using Xunit;
using XFramework = X.Forms.Core.Framework.Framework;

namespace Sybenia.Tests.XForms
{
    /// <summary>A composite of this assembly, known to the XML by its alias.</summary>
    [Register("probe", RegisterPlatform.Generic)]
    public class ProbeNode : Composite
    {
        /// <summary>
        /// Static, so it outlives a single Load; the test clears it before loading so only that
        /// load's starts are counted.
        /// </summary>
        public static readonly List<string> Started = new List<string>();

        public XUrl Near { get; set; }

        [ResolveMode(ResolveMode.Deep)]
        public XUrl Deep { get; set; }

        public int Level;

        public override void OnStart()
        {
            Started.Add(Name);
        }
    }

    [Collection("XForms")]
    public class FrameworkTests
    {
        [Fact]
        public async Task LoadBuildsTheTreeFromTheEmbeddedXml()
        {
            // Has to come before Load so that ProbeNode's Register attribute is known when the XML
            // uses the "probe" tag.
            XFramework.LoadAssembly("Sybenia.Tests");
            ProbeNode.Started.Clear();

            // The caller's spelling differs in case from the resource name.
            var root = new XFramework().Load("SYBENIA.TESTS.XFORMS.APP.XML");

            // The unknown tag is dropped and logged; the rest keep their order.
            Assert.Equal(new[] { "store", "conn", "manager", "answer", "home", "outer" }, root.Children.Select(c => c.Name));
            // Logging runs in the background, so Wait polls for the line instead of reading it
            // once.
            Assert.NotNull(await XFormsFixture.Log.Wait("Not possible to resolve Tag: <unknown.tag name=\"gone\">"));

            var conn = (XConnection)root.GetChild("conn", typeof(XConnection));
            Assert.Equal("ws://127.0.0.1:5000/", conn.GetUrl());
            Assert.Same(root, conn.Parent);
            Assert.Equal("42", ((XParameter)root.GetChild(typeof(XParameter))).Value);

            var manager = (XConnectionManager)root.GetChild(typeof(XConnectionManager));
            Assert.Same(root.GetChild("store", typeof(XStorage)), manager.Storage);
            Assert.Same(conn, manager.Connection);

            // References are looked up from the root: Normal among its children, Deep through the whole
            // tree, so "$dev" (below conn) is found only by Deep.
            var outer = (ProbeNode)root.GetChild("outer", typeof(ProbeNode));
            // Level is a plain field, so this shows fields as well as properties are filled from
            // the XML.
            Assert.Equal(3, outer.Level);
            Assert.Same(root.GetChild("home", typeof(XUrl)), outer.Near);
            Assert.Same(conn.GetChild<XUrl>("dev"), outer.Deep);
            Assert.Null(outer.GetChild<ProbeNode>("inner").Near);

            // Both ProbeNodes were started, outer before inner.
            Assert.Equal(new[] { "outer", "inner" }, ProbeNode.Started);
        }

        [Fact]
        public async Task AMissingResourceGivesAnEmptyTree()
        {
            var root = new XFramework().Load("Sybenia.Tests.XForms.missing.xml");

            Assert.Empty(root.Children);
            Assert.NotNull(await XFormsFixture.Log.Wait("Resource assembly not found!"));
        }

        [Theory]
        [InlineData("prd", "<android-app-secret-prd>")]
        [InlineData("dev", "<android-app-secret-dev>")]
        public void CrashReportingStartsWithTheKeysOfTheHost(string host, string secret)
        {
            // OnStart picks the key from Host; each InlineData row pairs a host with the secret
            // expected for it.
            new XCrashAndAnalytics { Host = host }.OnStart();

            Assert.Equal(secret, AppCenter.AppSecret);
            Assert.Equal(new[] { typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes) }, AppCenter.Services);
        }
    }
}
