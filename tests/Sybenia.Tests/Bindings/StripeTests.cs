/*
 * Exercises the card input widget binding in two ways. First, its setters and its Card getter are
 * checked against the widget's logged Java calls. Second, the CardComplete and FocusChange events
 * are shown to share one Java listener registered through setCardInputListener. That listener is
 * registered once when a handler is first added and is cleared with setCardInputListener(null)
 * once the last handler of either event is removed. After that, the Java listener has no managed
 * peer.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Java.Interop;
using Stripe.Android.Model;
using Stripe.Android.View;
using Xunit;
using static Sybenia.Tests.Bindings.JvmLog;

namespace Sybenia.Tests.Bindings
{
    public class StripeTests
    {
        [Fact]
        public void Card_input_reads_back_its_card_and_raises_card_complete()
        {
            var widget = new CardInputWidget(new Activity());
            widget.SetCardNumber("4242424242424242");
            widget.SetExpiryDate(12, 2030);
            widget.SetCvcCode("123");
            Card card = widget.Card;
            object sender = null;
            widget.CardComplete += (s, e) => sender = s;

            // Calling onCardComplete on the registered Java listener is what raises CardComplete,
            // and the sender must be the widget itself.
            PlainJvm.CallFromJava(Argument(widget.Handle, "setCardInputListener"), "onCardComplete", "()V");

            Assert.Same(widget, sender);
            Assert.Equal("com/stripe/android/model/Card", PlainJvm.ClassOf(card.Handle));
            var log = On(widget.Handle);
            // Entries 1 to 4 hold the three setters and the getter in call order, and the
            // registration caused by adding the handler follows at index 5.
            Assert.Equal(new[] { "setCardNumber(4242424242424242)", "setExpiryDate(12, 2030)", "setCvcCode(123)", "getCard()" }, log[1..5]);
            Assert.StartsWith("setCardInputListener(@", log[5]);
        }

        [Fact]
        public void Card_events_share_one_listener_that_goes_with_the_last_handler()
        {
            var widget = new CardInputWidget(new Activity());
            var heard = new List<string>();
            EventHandler complete = (s, e) => heard.Add("complete");
            EventHandler<FocusChangeEventArgs> focus = (s, e) => heard.Add("focus " + e.FocusField);
            widget.CardComplete += complete;
            widget.FocusChange += focus;
            var listener = Argument(widget.Handle, "setCardInputListener");

            PlainJvm.CallFromJava(listener, "onFocusChange", "(Ljava/lang/String;)V", "FOCUS_CVC");
            // FocusChange still has a handler, so the listener stays registered. The next
            // onCardComplete therefore reaches no handler, while the focus call still gets
            // through.
            widget.CardComplete -= complete;
            PlainJvm.CallFromJava(listener, "onCardComplete", "()V");
            PlainJvm.CallFromJava(listener, "onFocusChange", "(Ljava/lang/String;)V", "FOCUS_NUMBER");
            widget.FocusChange -= focus;

            Assert.Equal(new[] { "focus FOCUS_CVC", "focus FOCUS_NUMBER" }, heard);
            // There are exactly two registrations: one when the first handler was added, and null
            // once both handlers were gone.
            Assert.Equal(new[] { "setCardInputListener(@" + listener + ")", "setCardInputListener(null)" },
                Array.FindAll(On(widget.Handle), c => c.StartsWith("setCardInputListener")));
            Assert.Null(PlainJvm.PeerOf(listener));
        }
    }
}
