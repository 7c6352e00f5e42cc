using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fortify.Core.PipeService.PipeServiceAction;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// Talks to the service through Fortify.Core's pipe client; every message it receives is queued
    /// in order.
    /// </summary>
    public sealed class ServiceClient : IDisposable
    {
        public const string Splitter = "+%$%+";
        private readonly Client client;
        private readonly Queue<string> received = new Queue<string>();

        public ServiceClient()
        {
            client = new Client(".", "FortifyPipe", c => c.StartStringReaderAsync());
            client.OnReceived += info =>
            {
                lock (received)
                {
                    received.Enqueue(info.GetData());
                    Monitor.PulseAll(received);
                }
            };
            Assert.True(client.Connect(10000));
        }

        public void Post(string command, params string[] args)
        {
            client.SendString(string.Join(Splitter, new[] { command }.Concat(args)), out bool isfaild);
            Assert.False(isfaild);
        }

        /// <summary>
        /// Sends a command and returns the next message.
        /// </summary>
        public string Send(string command, params string[] args)
        {
            Post(command, args);
            return Until(message => true).Last();
        }

        /// <summary>
        /// Takes every message up to and including the first that starts with the prefix.
        /// </summary>
        public List<string> Until(string prefix, int timeoutMs = 30000)
        {
            return Until(message => message.StartsWith(prefix), timeoutMs);
        }

        public List<string> Until(Func<string, bool> match, int timeoutMs = 30000)
        {
            var taken = new List<string>();
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (received)
            {
                while (taken.Count == 0 || !match(taken.Last()))
                {
                    while (received.Count == 0)
                        Assert.True(Monitor.Wait(received, Math.Max(0, (int)(deadline - DateTime.UtcNow).TotalMilliseconds)),
                            "no such message from the service; had: " + string.Join(", ", taken));
                    taken.Add(received.Dequeue());
                }
            }
            return taken;
        }

        public void Dispose()
        {
            client.Dispose();
            ServiceFixture.WaitForClientLeft();
        }
    }
}
