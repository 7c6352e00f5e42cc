using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace Fortify.Core.PipeService.PipeServiceAction
{
    /// <summary>
    /// One end of the pipe. A message is a 4-byte length, then that many UTF-8 bytes.
    /// </summary>
    public abstract class PipeConnection : IDisposable
    {
        private readonly object writeLock = new object();
        protected PipeStream Pipe { get; set; }

        public bool IsConnected => Pipe != null && Pipe.IsConnected;

        public event PipeServiceEvent<PipeServiceInfo> OnReceived;
        public event PipeServiceEvent<PipeServiceInfo> OnClosed;

        /// <summary>
        /// Reads messages in the background until the other end goes away, then disposes the
        /// pipe and raises OnClosed.
        /// </summary>
        public void StartStringReaderAsync()
        {
            var pipe = Pipe;
            Task.Run(() =>
            {
                try
                {
                    byte[] length;
                    while ((length = ReadExactly(pipe, 4)) != null)
                    {
                        var body = ReadExactly(pipe, BitConverter.ToInt32(length, 0));
                        if (body == null)
                            break;
                        OnReceived?.Invoke(new PipeServiceInfo(Encoding.UTF8.GetString(body)));
                    }
                }
                catch (Exception) { }
                pipe.Dispose();
                OnClosed?.Invoke(new PipeServiceInfo(null));
            });
        }

        protected static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return null;
            return buffer;
        }

        /// <summary>
        /// Writes one message; writes from several threads never interleave. False when not
        /// connected or the write fails.
        /// </summary>
        protected bool Write(string data)
        {
            var body = Encoding.UTF8.GetBytes(data);
            var message = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(message, 0);
            body.CopyTo(message, 4);
            try
            {
                lock (writeLock)
                {
                    if (!IsConnected)
                        return false;
                    Pipe.Write(message, 0, message.Length);
                    Pipe.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            Pipe?.Dispose();
        }
    }
}
