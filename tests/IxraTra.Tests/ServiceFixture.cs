using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

// The service holds the one pipe instance and the API stand-in one port: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

        private readonly Process vpnServer = Start("bash", Stubs("vpn-server", "start"), "Initialization Sequence Completed");
        private readonly Process service = Start("bash", Stubs("start-service"), "is running");

        /// <summary>
        /// Starts a program and waits for the line that says it is ready.
        /// </summary>
        public static Process Start(string fileName, string path, string ready)
        {
            var process = Process.Start(new ProcessStartInfo(fileName, $"\"{path}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains(ready)) { }
            Assert.NotNull(line);
            Task.Run(() => process.StandardOutput.ReadToEnd());
            return process;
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

        public static void Stop(Process process)
        {
            process.Kill();
            process.WaitForExit();
        }

        public void Dispose()
        {
            Stop(service);
            Stop(vpnServer);
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
