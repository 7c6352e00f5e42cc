using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Fortify.Core.PipeService.PipeServiceAction
{
    public class Client : PipeConnection
    {
        private readonly string pipeServerName;
        private readonly string pipeName;
        private readonly Action<Client> onConnected;

        public Client(string PipeServerName, string pipeName, Action<Client> onConnected)
        {
            pipeServerName = PipeServerName;
            this.pipeName = pipeName;
            this.onConnected = onConnected;
        }

        /// <summary>
        /// False when no server takes the client within the timeout. A client counts as taken on
        /// the server's empty first message: on Unix a connection can land in the queue of an
        /// instance that is closing, and is then dropped.
        /// </summary>
        public bool Connect(int timeoutMs)
        {
            var stopwatch = Stopwatch.StartNew();
            int remaining;
            while ((remaining = timeoutMs - (int)stopwatch.ElapsedMilliseconds) > 0)
            {
                var pipe = new NamedPipeClientStream(pipeServerName, pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                try
                {
                    pipe.Connect(remaining);
                    var greeting = Task.Run(() => ReadExactly(pipe, 4));
                    if (greeting.Wait(Math.Max(0, timeoutMs - (int)stopwatch.ElapsedMilliseconds)) && greeting.Result != null)
                    {
                        Pipe = pipe;
                        onConnected?.Invoke(this);
                        return true;
                    }
                }
                catch (Exception) { }
                pipe.Dispose();
            }
            return false;
        }

        public Task SendString(string data, out bool isfaild)
        {
            isfaild = !Write(data);
            return Task.CompletedTask;
        }

        public void Close()
        {
            Dispose();
        }
    }
}
