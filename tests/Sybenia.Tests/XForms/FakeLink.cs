/*
 * Stands in for the IConnection under X.Forms' connection handlers and is driven entirely by the
 * tests. Every sent message is queued in Sent. When AnswerPings is set, a ping is answered as a
 * pong through the same OnReceive path that Receive uses for input the test injects. Open, Close
 * and Fail raise the matching events, and Expired counts OnExpired calls.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using X.Forms.Connection;

namespace Sybenia.Tests.XForms
{
    /// <summary>
    /// A link for X.Forms' handlers to sit on: it keeps what is sent, answers pings when told to, and
    /// raises what the test receives.
    /// </summary>
    public class FakeLink : IConnection
    {
        public ConcurrentQueue<string> Sent { get; } = new ConcurrentQueue<string>();

        public bool AnswerPings { get; set; }

        public bool IsOpen { get; set; } = true;

        public int Expired;

        public event Action OnOpened;
        public event Action OnClosed;
        public event Action<string> OnReceive;
        public event Action<string> OnError;

        /// <summary>
        /// Counts only queued messages that begin with "ping ", matched case-sensitively. It runs
        /// over the queue as it stands when read, so it can grow between reads.
        /// </summary>
        public int Pings => Sent.Count(m => m.StartsWith("ping ", StringComparison.Ordinal));

        public void Open(string url)
        {
            IsOpen = true;
            OnOpened?.Invoke();
        }

        public void Send(string message)
        {
            Sent.Enqueue(message);

            if (AnswerPings && message.StartsWith("ping ", StringComparison.Ordinal))
            {
                // For "ping 7", Substring(5) leaves "7", so the reply is "pong 7". It is raised
                // synchronously, before Send returns.
                Receive("pong " + message.Substring(5));
            }
        }

        public void Receive(string message) => OnReceive?.Invoke(message);

        public void Close()
        {
            IsOpen = false;
            OnClosed?.Invoke();
        }

        public void OnExpired() => Expired++;

        public void Dispose()
        {
        }

        public void Fail(string error) => OnError?.Invoke(error);
    }
}
