using System;
using System.Linq;
using System.Collections.Concurrent;
using Fortify.Core.PipeService.PipeServiceAction;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// Talks to the service through Fortify.Core's pipe client; every message it receives is queued.
    /// </summary>
    public sealed class ServiceClient : IDisposable
    {
        public const string Splitter = "+%$%+";
        private readonly Client client;
        private readonly BlockingCollection<string> received = new BlockingCollection<string>();

        public ServiceClient()
        {
            client = new Client(".", "FortifyPipe", c => c.StartStringReaderAsync());
            client.OnReceived += info => received.Add(info.GetData());
            Assert.True(client.Connect(10000));
        }

        public string Send(string command, params string[] args)
        {
            client.SendString(string.Join(Splitter, new[] { command }.Concat(args)), out bool isfaild);
            Assert.False(isfaild);
            return Next();
        }

        public string Next(int timeoutMs = 30000)
        {
            Assert.True(received.TryTake(out string message, timeoutMs), "no message from the service");
            return message;
        }

        public void Dispose()
        {
            client.Dispose();
            ServiceFixture.WaitForClientLeft();
        }
    }
}
