using Fortify.Core.OpenVPN.Enums;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Fortify.Core.OpenVPN
{
    /// <summary>
    /// One OpenVPN session, driven through the openvpn program's management interface.
    /// </summary>
    public class OpenVPNAction : IDisposable
    {
        private const int StartTimeoutMs = 15000;

        private readonly string username;
        private readonly string password;
        private string openvpnPath;
        private string ovpnPath;
        private string workingDirectory;

        private Process process;
        private TcpClient management;
        private StreamWriter writer;
        private readonly object writeLock = new object();
        private readonly TaskCompletionSource<bool> hold = new TaskCompletionSource<bool>();

        private int reconnectCycles;
        private bool refuseRun;
        private bool restartAsked;
        private bool disposed;

        public int NumCycleOfReconnecting { get; set; }
        public bool EnableSmartCard { get; set; }
        public OpenVPNInfo OpenVPNInfo { get; } = new OpenVPNInfo();

        public event Action<OpenVPNInfo> OnConnecting;
        public event Action<OpenVPNInfo> OnConnected;
        public event Action<OpenVPNInfo> OnReconnecting;
        public event Action<OpenVPNInfo> OnDisconnected;
        public event Action<OpenVPNInfo> OnEndCycle;
        public event Action<OpenVPNInfo> OnCorrupted;

        public OpenVPNAction(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// A null working directory means the .ovpn file's folder, where its relative paths resolve.
        /// </summary>
        public void Configuration(string openvpnPath, string ovpnPath, string workingDirectory)
        {
            this.openvpnPath = openvpnPath;
            this.ovpnPath = Path.GetFullPath(ovpnPath);
            this.workingDirectory = workingDirectory ?? Path.GetDirectoryName(this.ovpnPath);
            OpenVPNInfo.State = ConnectionStates.Configured;
        }

        /// <summary>
        /// Starts openvpn held at its management hold. A failure leaves the session Corrupted.
        /// </summary>
        public async Task Start()
        {
            try
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();

                process = new Process
                {
                    StartInfo = new ProcessStartInfo(openvpnPath,
                        $"--config \"{ovpnPath}\" --management 127.0.0.1 {port} --management-hold --management-query-passwords")
                    {
                        WorkingDirectory = workingDirectory,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    },
                    EnableRaisingEvents = true
                };
                process.Exited += (s, e) => Corrupt();
                process.Start();

                var stopwatch = Stopwatch.StartNew();
                while (management == null)
                {
                    try
                    {
                        var client = new TcpClient();
                        await client.ConnectAsync(IPAddress.Loopback, port);
                        management = client;
                    }
                    catch (SocketException) when (stopwatch.ElapsedMilliseconds < StartTimeoutMs && !process.HasExited)
                    {
                        await Task.Delay(100);
                    }
                }
                var stream = management.GetStream();
                writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                var reader = new StreamReader(stream);
                _ = Task.Run(() => ReadManagement(reader));

                Send("state on");
                if (await Task.WhenAny(hold.Task, Task.Delay(StartTimeoutMs)) != hold.Task)
                    throw new TimeoutException("openvpn did not reach its management hold.");
                if (OpenVPNInfo.State != ConnectionStates.Corrupted)
                    OpenVPNInfo.State = ConnectionStates.Ready;
            }
            catch (Exception)
            {
                Corrupt();
            }
        }

        /// <summary>
        /// Releases the hold; refused after the reconnect cycles ran out, until RemoveRefuseRun.
        /// </summary>
        public Task Connect()
        {
            if (refuseRun)
                return Task.CompletedTask;
            SetState(ConnectionStates.Connecting, OnConnecting);
            Send("hold off");
            Send("hold release");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Drops the tunnel; openvpn restarts and waits at the hold for the next Connect.
        /// </summary>
        public Task Disconnect()
        {
            PutOnHold();
            SetState(ConnectionStates.Disconnect, OnDisconnected);
            return Task.CompletedTask;
        }

        public Task Reconnect()
        {
            restartAsked = true;
            Send("signal SIGUSR1");
            SetState(ConnectionStates.Reconnect, OnReconnecting);
            return Task.CompletedTask;
        }

        public void SetNumCycleOfReconnecting()
        {
            reconnectCycles = 0;
        }

        public void RemoveRefuseRun()
        {
            refuseRun = false;
        }

        private void PutOnHold()
        {
            restartAsked = true;
            Send("hold on");
            Send("signal SIGHUP");
        }

        private void ReadManagement(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    OnManagementLine(line);
            }
            catch (Exception) { }
        }

        private void OnManagementLine(string line)
        {
            if (line.StartsWith(">HOLD:"))
            {
                hold.TrySetResult(true);
            }
            else if (line.StartsWith(">PASSWORD:Need 'Auth' username/password"))
            {
                Send($"username \"Auth\" {Quote(username)}");
                Send($"password \"Auth\" {Quote(password)}");
            }
            else if (line.StartsWith(">PASSWORD:Need '") && line.EndsWith("' password"))
            {
                // A smart card's or a key's PIN.
                if (EnableSmartCard)
                {
                    var name = line.Substring(">PASSWORD:Need '".Length, line.Length - ">PASSWORD:Need '".Length - "' password".Length);
                    Send($"password {Quote(name)} {Quote(password)}");
                }
            }
            else if (line.StartsWith(">FATAL:"))
            {
                Corrupt();
            }
            else if (line.StartsWith(">STATE:"))
            {
                // >STATE:time,state,description,local address,remote address,...
                var fields = line.Substring(">STATE:".Length).Split(',');
                var state = fields.Length > 1 ? fields[1] : string.Empty;
                if (state == "CONNECTED" && fields.Length > 4)
                {
                    OpenVPNInfo.Public_IP_Address = fields[4];
                    reconnectCycles = 0;
                    SetState(ConnectionStates.Connected, OnConnected);
                }
                else if (state == "RECONNECTING")
                {
                    if (restartAsked)
                        restartAsked = false;
                    else
                        CountReconnect();
                }
                else if (state == "EXITING")
                {
                    Corrupt();
                }
            }
        }

        private void CountReconnect()
        {
            SetState(ConnectionStates.Reconnect, OnReconnecting);
            if (++reconnectCycles < NumCycleOfReconnecting)
                return;
            OnEndCycle?.Invoke(OpenVPNInfo);
            refuseRun = true;
            PutOnHold();
            OpenVPNInfo.State = ConnectionStates.Disconnect;
        }

        private void Corrupt()
        {
            if (disposed || OpenVPNInfo.State == ConnectionStates.Corrupted)
                return;
            SetState(ConnectionStates.Corrupted, OnCorrupted);
        }

        private void SetState(ConnectionStates state, Action<OpenVPNInfo> raise)
        {
            OpenVPNInfo.State = state;
            raise?.Invoke(OpenVPNInfo);
        }

        private void Send(string command)
        {
            try
            {
                lock (writeLock)
                    writer?.WriteLine(command);
            }
            catch (Exception) { }
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            Send("signal SIGTERM");
            management?.Close();
            try
            {
                if (process != null && !process.WaitForExit(5000))
                    process.Kill();
            }
            catch (InvalidOperationException) { }
            process?.Dispose();
        }
    }
}
