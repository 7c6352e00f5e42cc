using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxraTra.Services;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// Records FortifyPipe's OpenVPN events in order, as "OnConnected 127.0.0.1".
    /// </summary>
    public sealed class PipeEvents : IDisposable
    {
        private readonly Queue<string> received = new Queue<string>();
        private readonly Action<string>[] handlers;
        private readonly FortifyPipe pipe;

        public PipeEvents(FortifyPipe pipe)
        {
            this.pipe = pipe;
            handlers = new[] { "OnConnecting", "OnConnected", "OnReconnecting", "OnDisconnected", "OnEndCycle", "OnCorrupted" }
                .Select(name => (Action<string>)(info => Add(name + " " + info))).ToArray();
            pipe.OnConnecting += handlers[0];
            pipe.OnConnected += handlers[1];
            pipe.OnReconnecting += handlers[2];
            pipe.OnDisconnected += handlers[3];
            pipe.OnEndCycle += handlers[4];
            pipe.OnCorrupted += handlers[5];
        }

        private void Add(string message)
        {
            lock (received)
            {
                received.Enqueue(message);
                Monitor.PulseAll(received);
            }
        }

        /// <summary>
        /// Takes every event up to and including the first of that name.
        /// </summary>
        public List<string> Until(string name, int timeoutMs = 30000)
        {
            var taken = new List<string>();
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (received)
            {
                while (taken.Count == 0 || !taken.Last().StartsWith(name + " "))
                {
                    while (received.Count == 0)
                        Assert.True(Monitor.Wait(received, Math.Max(0, (int)(deadline - DateTime.UtcNow).TotalMilliseconds)),
                            $"no {name} event; had: " + string.Join(", ", taken));
                    taken.Add(received.Dequeue());
                }
            }
            return taken;
        }

        public List<string> TakeAll()
        {
            lock (received)
            {
                var taken = received.ToList();
                received.Clear();
                return taken;
            }
        }

        public void Dispose()
        {
            pipe.OnConnecting -= handlers[0];
            pipe.OnConnected -= handlers[1];
            pipe.OnReconnecting -= handlers[2];
            pipe.OnDisconnected -= handlers[3];
            pipe.OnEndCycle -= handlers[4];
            pipe.OnCorrupted -= handlers[5];
        }
    }
}
