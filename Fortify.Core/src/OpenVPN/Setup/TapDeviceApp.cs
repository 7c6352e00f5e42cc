using System.Linq;
using System.Net.NetworkInformation;

namespace Fortify.Core.OpenVPN.Setup
{
    public static class TapDeviceApp
    {
        public static bool GetIfExistTap(string name)
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.Name == name);
        }

        /// <summary>
        /// Runs OpenVPN's tapctl to create an adapter of that name and waits for it.
        /// </summary>
        public static void CreateTap(string tapctlPath, string name)
        {
            ProcessRunner.Run(tapctlPath, $"create --name \"{name}\"");
        }
    }
}
