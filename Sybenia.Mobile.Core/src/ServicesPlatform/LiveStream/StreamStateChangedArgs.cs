using System;

namespace Sybenia.Mobile.Core.ServicesPlatform.LiveStream
{
    /// <summary>
    /// A stream's new state and the text the streaming server gave with it, if any.
    /// </summary>
    public class StreamStateChangedArgs : EventArgs
    {
        public StreamStateChangedArgs(StreamState state, string message)
        {
            State = state;
            Message = message;
        }

        public StreamState State { get; }

        public string Message { get; }
    }
}
