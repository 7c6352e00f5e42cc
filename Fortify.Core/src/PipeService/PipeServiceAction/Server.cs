using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Fortify.Core.PipeService.PipeServiceAction
{
    /// <summary>
    /// A single pipe instance that waits for one client in the background.
    /// </summary>
    public class Server : PipeConnection
    {
        public event PipeServiceEvent<PipeServiceInfo> OnConnected;

        public Server(string pipeName, Action<Server> onConnected)
        {
            var pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            Pipe = pipe;
            Task.Run(async () =>
            {
                try
                {
                    await pipe.WaitForConnectionAsync();
                }
                catch (Exception)
                {
                    return;
                }
                // An empty message tells the client that this instance took it (see Client.Connect).
                Write(string.Empty);
                OnConnected?.Invoke(new PipeServiceInfo(null));
                onConnected?.Invoke(this);
            });
        }

        public Task SendString(string data)
        {
            if (!Write(data))
                return Task.FromException(new System.IO.IOException("The pipe is not connected."));
            return Task.CompletedTask;
        }
    }
}
