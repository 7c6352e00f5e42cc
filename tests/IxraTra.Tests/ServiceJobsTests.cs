using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using Xunit;
using static Fortify.Core.IxraTraService.Configuration.PipeCommands;

namespace IxraTra.Tests
{
    [Collection("service")]
    public class ServiceJobsTests
    {
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        [Fact]
        public void AllUserStartup_IsAddedThenRemoved()
        {
            using (var service = new ServiceClient())
            {
                var app = Path.Combine(Path.GetTempPath(), "IxraTra Dir", "IxraTra.exe");
                Assert.Equal(AddApplicationToAllUserStartup_Recive, service.Send(AddApplicationToAllUserStartup_Send, app));
                Assert.Equal(IsApplicationAllUserRegistried_true, service.Send(IsApplicationAllUserRegistried_Send));
                using (var run = Registry.LocalMachine.OpenSubKey(RunKey))
                    Assert.Equal($"\"{app}\"", run.GetValue("IxraTra"));

                Assert.Equal(RemoveApplicationFromAllUserStartup_Recive, service.Send(RemoveApplicationFromAllUserStartup_Send));
                Assert.Equal(IsApplicationAllUserRegistried_false, service.Send(IsApplicationAllUserRegistried_Send));
            }
        }

        [Fact]
        public void TapAdapter_IsCreatedWhenMissing()
        {
            ServiceFixture.Run("ip", "tuntap del dev IxraTra mode tap");
            try
            {
                using (var service = new ServiceClient())
                    Assert.Equal(GetIfExistTap_CallLogical_vpn_Tab_true,
                        service.Send(GetIfExistTap_CallLogical_vpn_Tab_Send, ServiceFixture.Stubs("bin", "tapctl"), "oemvista.inf", "tapinstall"));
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
            var netsh = ServiceFixture.Stubs("bin", "netsh");
            using (var service = new ServiceClient())
            {
                Assert.Equal(OpenVPN_EnableKillSwitch_Recive, service.Send(OpenVPN_EnableKillSwitch_Send, "True"));
                Assert.Contains("blockinbound,blockoutbound", ServiceFixture.Run(netsh, "advfirewall show allprofiles firewallpolicy"));

                Assert.Equal(OpenVPN_EnableKillSwitch_Recive, service.Send(OpenVPN_EnableKillSwitch_Send, "False"));
                Assert.Contains("allowinbound,allowoutbound", ServiceFixture.Run(netsh, "advfirewall show allprofiles firewallpolicy"));
            }
        }

        [Fact]
        public void OvpnWrite_WritesMultiLineContentsWhole()
        {
            var path = Path.GetTempFileName();
            var contents = "client\r\ndev tun\nremote 127.0.0.1 1194 udp\n<ca>\nAÉ✓\n</ca>\n";
            using (var service = new ServiceClient())
                Assert.Equal(ovpn_Write_Recive, service.Send(ovpn_Write_Send, path, contents));
            Assert.Equal(contents, File.ReadAllText(path));
        }

        [Fact]
        public void Service_ListensAgainAfterAClientLeaves()
        {
            foreach (var _ in Enumerable.Range(0, 3))
                using (var service = new ServiceClient())
                    Assert.Equal(OpenVPN_EnableSmartCard_Recive, service.Send(OpenVPN_EnableSmartCard_Send, "True"));
        }
    }
}
