using Com.Tormemex.Android.Sdk;
using Java.Interop;
using Xunit;
using static Sybenia.Tests.Bindings.JvmLog;

namespace Sybenia.Tests.Bindings
{
    public class AnalyticsTests
    {
        [Fact]
        public void Start_event_and_transaction_reach_the_sdk()
        {
            var delta = DDNA.Inst();
            var settings = delta.Settings();
            settings.SetDebugMode(true);
            settings.SetBackgroundEventUploadRepeatRateSeconds(5);
            delta.StartSDK("env-key", "http://127.0.0.1/collect", "http://127.0.0.1/engage", "user-7");

            var levelUp = new EventBuilder();
            levelUp.AddParam("level", 3);
            levelUp.AddParam("hero", "knight");
            delta.RecordEvent("levelUp", levelUp);

            var received = new ProductBuilder();
            received.AddVirtualCurrency("Gems", "PREMIUM", 50);
            var spent = new ProductBuilder();
            spent.AddRealCurrency("EUR", 499);
            var transaction = new EventBuilder();
            transaction.AddParam("productsReceived", received);
            transaction.AddParam("productsSpent", spent);
            delta.RecordEvent("transaction", transaction);

            Assert.Equal("com/tormemex/android/sdk/DDNA", PlainJvm.ClassOf(delta.Handle));
            // Settings() returns its own object, so its setters are logged under the settings
            // handle, while the settings() call itself appears under delta's; true shows as "True"
            // because arguments go through Convert.ToString.
            Assert.Equal(new[] { "setDebugMode(True)", "setBackgroundEventUploadRepeatRateSeconds(5)" }, On(settings.Handle));
            Assert.Equal(new[]
            {
                "settings()",
                "startSDK(env-key, http://127.0.0.1/collect, http://127.0.0.1/engage, user-7)",
                "recordEvent(levelUp, " + Ref(levelUp) + ")",
                "recordEvent(transaction, " + Ref(transaction) + ")",
            }, On(delta.Handle));
            // Builders are constructed from C#, so each of their logs starts with "<init>()"; the
            // DDNA list, reached through Inst, has none.
            Assert.Equal(new[] { "<init>()", "addParam(level, 3)", "addParam(hero, knight)" }, On(levelUp.Handle));
            Assert.Equal(new[] { "<init>()", "addVirtualCurrency(Gems, PREMIUM, 50)" }, On(received.Handle));
            Assert.Equal(new[] { "<init>()", "addRealCurrency(EUR, 499)" }, On(spent.Handle));
            Assert.Equal(new[] { "<init>()", "addParam(productsReceived, " + Ref(received) + ")", "addParam(productsSpent, " + Ref(spent) + ")" },
                On(transaction.Handle));
        }
    }
}
