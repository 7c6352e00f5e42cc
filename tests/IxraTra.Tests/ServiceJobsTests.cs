using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using IxraTra.Common;
using IxraTra.Services;
using Microsoft.Win32;
using Xunit;
using static IxraTra.Util.ExtensionMethods.SettingApp;

namespace IxraTra.Tests
{
    /// <summary>
    /// The service's jobs, through the app's FortifyPipe as SplashScreen and the windows call it.
    /// </summary>
    [Collection("service")]
    public class ServiceJobsTests
    {
        private readonly FortifyPipe pipe = SingletonApp.FortifyPipe;

        [Fact]
        public void AllUserStartup_IsAddedThenRemoved()
        {
            pipe.AddApplicationToAllUserStartup(out bool isfaild);
            Assert.False(isfaild);
            Assert.True(pipe.IsApplicationAllUserRegistried(out isfaild));
            using (var run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Equal($"\"{typeof(FortifyPipe).Assembly.Location}\"", run.GetValue("IxraTra"));

            pipe.RemoveApplicationFromAllUserStartup(out isfaild);
            Assert.False(pipe.IsApplicationAllUserRegistried(out isfaild));
            Assert.False(isfaild);
        }

        [Fact]
        public void TapAdapter_IsCreatedWhenMissing()
        {
            ServiceFixture.Run("ip", "tuntap del dev IxraTra mode tap");
            try
            {
                Assert.True(pipe.GetIfExistTap_CallLogical_vpn_Tab(ServiceFixture.Stubs("bin", "tapctl"), oemvista_inf_Path, tabinstall_Path, out bool isfaild));
                Assert.False(isfaild);
                Assert.Contains(NetworkInterface.GetAllNetworkInterfaces(), n => n.Name == "IxraTra");
            }
            finally
            {
                ServiceFixture.Run("ip", "tuntap del dev IxraTra mode tap");
            }
        }

        [Fact]
        public void KillSwitch_BlocksThenAllows()
        {
            pipe.OpenVPN_EnableKillSwitch_Send("True", out bool isfaild);
            Assert.False(isfaild);
            WaitForFirewallPolicy("blockinbound,blockoutbound");

            pipe.OpenVPN_EnableKillSwitch_Send("False", out isfaild);
            WaitForFirewallPolicy("allowinbound,allowoutbound");
        }

        /// <summary>
        /// Enabling does not wait for the service's reply, so the policy is polled.
        /// </summary>
        private static void WaitForFirewallPolicy(string policy)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!ServiceFixture.Run(ServiceFixture.Stubs("bin", "netsh"), "advfirewall show allprofiles firewallpolicy").Contains(policy))
            {
                Assert.True(stopwatch.ElapsedMilliseconds < 10000, "firewall policy is not " + policy);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void OvpnWrite_WritesMultiLineContentsWhole()
        {
            var path = Path.GetTempFileName();
            var contents = "client\r\ndev tun\nremote 127.0.0.1 1194 udp\n<ca>\nAÉ✓\n</ca>\n";
            pipe.ovpn_WriteAllText(path, contents, out bool isfaild);
            Assert.False(isfaild);
            Assert.Equal(contents, File.ReadAllText(path));
        }

        [Fact]
        public void Service_ListensAgainAfterTheClientLeaves()
        {
            Assert.True(pipe.ResetInitClientService());
            Assert.True(pipe.ResetInitClientService());
            pipe.IsApplicationAllUserRegistried(out bool isfaild);
            Assert.False(isfaild);
        }
    }
}
