/*
 * Adapts the streaming library's frame callback to a C# delegate, passing each received byte
 * buffer and its two integer arguments on unchanged.
 */
using Android.OS;
using Com.Garrefen.Streaming.Event;

namespace Sybenia.Mobile.Droid.Services.Red5
{
    public class Red5FrameListener : Handler, IR5FrameListener
    {
        public delegate void FrameListenerDelegate(byte[] p0, int p1, int p2);
        FrameListenerDelegate mOnFrame;

        public Red5FrameListener(FrameListenerDelegate onFrame)
        {
            mOnFrame = onFrame;
        }

        public void OnBytesReceived(byte[] p0, int p1, int p2)
        {
            // With no delegate given, frames are dropped instead of throwing.
            mOnFrame?.Invoke(p0,p1,p2);
        }
    }
}
