using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// Starts the service as its users run it (stubs/start-service) and the VPN server stand-in,
    /// and stops both at the end.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static string Stubs(params string[] path) => Path.Combine(Root, "stubs", Path.Combine(path));

        private static readonly SemaphoreSlim clientsLeft = new SemaphoreSlim(0);
        private readonly Process vpnServer;
        private readonly Process service;

        public ServiceFixture()
        {
            vpnServer = Start(Stubs("vpn-server", "start"), "Initialization Sequence Completed", line => { });
            service = Start(Stubs("start-service"), "is running", line =>
            {
                if (line == "ServerPipe.OnClosed")
                    clientsLeft.Release();
            });
        }

        private static Process Start(string script, string ready, Action<string> onLine)
        {
            var process = Process.Start(new ProcessStartInfo("bash", $"\"{script}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains(ready)) { }
            Assert.NotNull(line);
            Task.Run(() =>
            {
                while ((line = process.StandardOutput.ReadLine()) != null)
                    onLine(line);
            });
            return process;
        }

        /// <summary>
        /// Waits until the service saw a client leave and listens again. Unlike Windows, a Unix
        /// client connecting before that lands in the old, closing instance.
        /// </summary>
        public static void WaitForClientLeft()
        {
            Assert.True(clientsLeft.Wait(10000), "the service did not see the client leave");
        }

        public static string Run(string fileName, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "IxraTra.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public void Dispose()
        {
            foreach (var process in new[] { service, vpnServer })
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
