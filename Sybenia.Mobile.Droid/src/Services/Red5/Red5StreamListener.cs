/*
 * Forwards each connection event from the streaming library to the Action given at construction;
 * that Action is invoked without a null check, so it must not be null.
 */
using System;
using Android.OS;
using Com.Garrefen.Streaming.Event;

namespace Sybenia.Mobile.Droid.Services.Red5
{
	public class Red5StreamListener : Handler, IR5ConnectionListener
	{
		Action<R5ConnectionEvent> mOnConnectionEvent;

		public Red5StreamListener(Action<R5ConnectionEvent> onConnectionEvent)
		{
			mOnConnectionEvent = onConnectionEvent;
		}

		public void OnConnectionEvent(R5ConnectionEvent @event)
		{
			mOnConnectionEvent(@event);
		}
	}
}
