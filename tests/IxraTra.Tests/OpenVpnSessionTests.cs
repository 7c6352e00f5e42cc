using System.IO;
using System.Linq;
using Xunit;
using static Fortify.Core.IxraTraService.Configuration.PipeCommands;

namespace IxraTra.Tests
{
    [Collection("service")]
    public class OpenVpnSessionTests
    {
        private const string User = "tester";
        private const string Password = "S3cret-PIN";
        private const string Splitter = ServiceClient.Splitter;

        private static readonly string[] States =
        {
            OpenVpn_GetConnectionState_UnConfigured, OpenVpn_GetConnectionState_Configured, OpenVpn_GetConnectionState_Ready,
            OpenVpn_GetConnectionState_Connecting, OpenVpn_GetConnectionState_Connected, OpenVpn_GetConnectionState_Disconnect,
            OpenVpn_GetConnectionState_Reconnect, OpenVpn_GetConnectionState_Corrupted
        };

        private static string State(ServiceClient service)
        {
            service.Post(OpenVpn_GetConnectionState_Send);
            return service.Until(States.Contains).Last();
        }

        private static void StartSession(ServiceClient service, string password, string numCycles, string smartCard, string ovpn)
        {
            Assert.Equal(OpenVPN_Constructor_Recive, service.Send(OpenVPN_Constructor_Send, User, password, numCycles, smartCard));
            Assert.Equal(OpenVpn_Configuration_Recive, service.Send(OpenVpn_Configuration_Send, "openvpn", ovpn));
            Assert.Equal(OpenVpn_Start_Recive, service.Send(OpenVpn_Start_Send));
            Assert.Equal(OpenVpn_GetConnectionState_Ready, State(service));
        }

        private static void EndSession(ServiceClient service)
        {
            service.Post(OpenVpn_Dispose_Send);
            service.Until(OpenVpn_Dispose_Recive);
        }

        [Fact]
        public void Session_ConnectsDisconnectsAndReconnects()
        {
            using (var service = new ServiceClient())
            {
                StartSession(service, Password, "3", "False", ServiceFixture.Stubs("vpn-server", "client.ovpn"));

                service.Post(OpenVpn_Connect_Send);
                Assert.StartsWith(OpenVpn_OnConnecting, service.Until(OpenVpn_Connect_Recive).First());
                Assert.Equal(OpenVpn_OnConnected + Splitter + "127.0.0.1", service.Until(OpenVpn_OnConnected).Last());
                Assert.Equal(OpenVpn_GetConnectionState_Connected, State(service));

                service.Post(OpenVpn_Disconnect_Send);
                Assert.StartsWith(OpenVpn_OnDisconnected, service.Until(OpenVpn_Disconnect_Recive).First());
                Assert.Equal(OpenVpn_GetConnectionState_Disconnect, State(service));

                service.Post(OpenVpn_Connect_Send);
                service.Until(OpenVpn_OnConnected);

                service.Post(OpenVpn_Reconnect_Send);
                Assert.StartsWith(OpenVpn_OnReconnecting, service.Until(OpenVpn_Reconnect_Recive).First());
                service.Until(OpenVpn_OnConnected);

                EndSession(service);
            }
        }

        [Fact]
        public void WrongPassword_CorruptsTheSession()
        {
            using (var service = new ServiceClient())
            {
                StartSession(service, "wrong", "3", "False", ServiceFixture.Stubs("vpn-server", "client.ovpn"));
                service.Post(OpenVpn_Connect_Send);
                service.Until(OpenVpn_OnCorrupted);
                Assert.Equal(OpenVpn_GetConnectionState_Corrupted, State(service));
                EndSession(service);
            }
        }

        [Fact]
        public void UnreachableServer_EndsTheCycleAndRefusesUntilRemoved()
        {
            var ovpn = Path.Combine(Path.GetTempPath(), "ixratra-unreachable.ovpn");
            using (var service = new ServiceClient())
            {
                Assert.Equal(ovpn_Write_Recive, service.Send(ovpn_Write_Send, ovpn,
                    $"client\ndev tun\nproto tcp-client\nremote 127.0.0.1 9\nconnect-retry 1 1\nnobind\nca {ServiceFixture.Stubs("vpn-server", "ca.crt")}\nauth-user-pass\n"));
                StartSession(service, Password, "5", "False", ovpn);
                Assert.Equal(OpenVPN_NumCycleOfReconnecting_Recive, service.Send(OpenVPN_NumCycleOfReconnecting_Send, "2"));

                service.Post(OpenVpn_Connect_Send);
                var events = service.Until(OpenVpn_OnEndCycle);
                Assert.Equal(2, events.Count(m => m.StartsWith(OpenVpn_OnReconnecting)));
                Assert.Equal(OpenVpn_GetConnectionState_Disconnect, State(service));

                service.Post(OpenVpn_Connect_Send);
                Assert.DoesNotContain(service.Until(OpenVpn_Connect_Recive), m => m.StartsWith(OpenVpn_OnConnecting));

                Assert.Equal(OpenVpn_RemoveRefuseRun_Recive, service.Send(OpenVpn_RemoveRefuseRun_Send));
                service.Post(OpenVpn_Connect_Send);
                Assert.StartsWith(OpenVpn_OnConnecting, service.Until(OpenVpn_Connect_Recive).First());
                service.Until(OpenVpn_OnReconnecting);
                EndSession(service);
            }
        }

        [Fact]
        public void SmartCard_PinIsAnsweredOnlyWhenEnabled()
        {
            var smartcard = ServiceFixture.Stubs("vpn-server", "smartcard.ovpn");
            using (var service = new ServiceClient())
            {
                StartSession(service, Password, "3", "False", smartcard);
                service.Post(OpenVpn_Connect_Send);
                service.Until(OpenVpn_Connect_Recive);
                System.Threading.Thread.Sleep(4000);
                Assert.Equal(OpenVpn_GetConnectionState_Connecting, State(service));
                EndSession(service);

                StartSession(service, Password, "3", "False", smartcard);
                Assert.Equal(OpenVPN_EnableSmartCard_Recive, service.Send(OpenVPN_EnableSmartCard_Send, "True"));
                service.Post(OpenVpn_Connect_Send);
                service.Until(OpenVpn_OnConnected);
                EndSession(service);
            }
        }
    }
}
