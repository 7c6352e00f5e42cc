using System.Diagnostics;

namespace Fortify.Core.OpenVPN.Setup
{
    internal static class ProcessRunner
    {
        internal static void Run(string fileName, string arguments)
        {
            var startInfo = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, CreateNoWindow = true };
            using (var process = Process.Start(startInfo))
                process.WaitForExit();
        }
    }
}
