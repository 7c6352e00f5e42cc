using System;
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
        /// False when no server answers within the timeout.
        /// </summary>
        public bool Connect(int timeoutMs)
        {
            var pipe = new NamedPipeClientStream(pipeServerName, pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            try
            {
                pipe.Connect(timeoutMs);
            }
            catch (Exception)
            {
                pipe.Dispose();
                return false;
            }
            Pipe = pipe;
            onConnected?.Invoke(this);
            return true;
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
