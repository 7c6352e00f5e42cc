using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Fortify.Core.OpenVPN.Enums;
using IxraTra.Common;
using IxraTra.Services;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// OpenVPN sessions of the service against the VPN server stand-in, through the app's FortifyPipe.
    /// </summary>
    [Collection("service")]
    public class OpenVpnSessionTests
    {
        private const string User = "tester";
        private const string Password = "S3cret-PIN";
        private readonly FortifyPipe pipe = SingletonApp.FortifyPipe;

        private async Task StartSession(string password, string numCycles, string smartCard, string ovpn)
        {
            pipe.OpenVpn_Constructor(User, password, numCycles, smartCard, out bool isfaild);
            Assert.False(isfaild);
            Assert.Equal(ConnectionStates.UnConfigured, pipe.OpenVpn_GetConnectionState(out isfaild));
            pipe.OpenVpn_Configuration("openvpn", ovpn, out isfaild);
            Assert.Equal(ConnectionStates.Configured, pipe.OpenVpn_GetConnectionState(out isfaild));
            Assert.True(await pipe.OpenVpn_Start());
            Assert.Equal(ConnectionStates.Ready, pipe.OpenVpn_GetConnectionState(out isfaild));
        }

        private void EndSession()
        {
            pipe.OpenVpn_Dispose(out bool isfaild);
            Assert.False(isfaild);
        }

        [Fact]
        public async Task Session_ConnectsDisconnectsAndReconnects()
        {
            using (var events = new PipeEvents(pipe))
            {
                await StartSession(Password, "3", "False", ServiceFixture.Stubs("vpn-server", "client.ovpn"));

                Assert.True(await pipe.OpenVpn_Connect());
                Assert.StartsWith("OnConnecting", events.Until("OnConnecting").Single());
                Assert.Equal("OnConnected 127.0.0.1", events.Until("OnConnected").Last());
                Assert.Equal(ConnectionStates.Connected, pipe.OpenVpn_GetConnectionState(out bool isfaild));

                Assert.True(await pipe.OpenVpn_Disconnect());
                events.Until("OnDisconnected");
                Assert.Equal(ConnectionStates.Disconnect, pipe.OpenVpn_GetConnectionState(out isfaild));

                Assert.True(await pipe.OpenVpn_Connect());
                events.Until("OnConnected");

                Assert.True(await pipe.OpenVpn_Reconnect());
                Assert.StartsWith("OnReconnecting", events.Until("OnReconnecting").Single());
                events.Until("OnConnected");

                EndSession();
            }
        }

        [Fact]
        public async Task WrongPassword_CorruptsTheSession()
        {
            using (var events = new PipeEvents(pipe))
            {
                await StartSession("wrong", "3", "False", ServiceFixture.Stubs("vpn-server", "client.ovpn"));
                await pipe.OpenVpn_Connect();
                events.Until("OnCorrupted");
                Assert.Equal(ConnectionStates.Corrupted, pipe.OpenVpn_GetConnectionState(out bool isfaild));
                EndSession();
            }
        }

        [Fact]
        public async Task MissingOpenVpnProgram_CorruptsTheSessionAndStartStillAnswers()
        {
            using (var events = new PipeEvents(pipe))
            {
                pipe.OpenVpn_Constructor(User, Password, "3", "False", out bool isfaild);
                pipe.OpenVpn_Configuration("/nonexistent/openvpn", ServiceFixture.Stubs("vpn-server", "client.ovpn"), out isfaild);
                Assert.True(await pipe.OpenVpn_Start());
                events.Until("OnCorrupted");
                Assert.Equal(ConnectionStates.Corrupted, pipe.OpenVpn_GetConnectionState(out isfaild));
                EndSession();
            }
        }

        [Fact]
        public async Task UnreachableServer_EndsTheCycleAndRefusesUntilRemoved()
        {
            var ovpn = Path.Combine(Path.GetTempPath(), "ixratra-unreachable.ovpn");
            pipe.ovpn_WriteAllText(ovpn,
                $"client\ndev tun\nproto tcp-client\nremote 127.0.0.1 9\nconnect-retry 1 1\nnobind\nca {ServiceFixture.Stubs("vpn-server", "ca.crt")}\nauth-user-pass\n",
                out bool isfaild);
            using (var events = new PipeEvents(pipe))
            {
                await StartSession(Password, "5", "False", ovpn);
                pipe.OpenVpn_NumCycleOfReconnecting("2", out isfaild);

                await pipe.OpenVpn_Connect();
                Assert.Equal(2, events.Until("OnEndCycle").Count(e => e.StartsWith("OnReconnecting")));
                Assert.Equal(ConnectionStates.Disconnect, pipe.OpenVpn_GetConnectionState(out isfaild));

                await pipe.OpenVpn_Connect();
                Assert.Equal(ConnectionStates.Disconnect, pipe.OpenVpn_GetConnectionState(out isfaild));
                Assert.Empty(events.TakeAll());

                pipe.OpenVpn_RemoveRefuseRun(out isfaild);
                await pipe.OpenVpn_Connect();
                events.Until("OnConnecting");
                events.Until("OnReconnecting");
                EndSession();
            }
        }

        [Fact]
        public async Task SmartCard_PinIsAnsweredOnlyWhenEnabled()
        {
            var smartcard = ServiceFixture.Stubs("vpn-server", "smartcard.ovpn");
            using (var events = new PipeEvents(pipe))
            {
                await StartSession(Password, "3", "False", smartcard);
                await pipe.OpenVpn_Connect();
                await Task.Delay(4000);
                Assert.Equal(ConnectionStates.Connecting, pipe.OpenVpn_GetConnectionState(out bool isfaild));
                EndSession();

                await StartSession(Password, "3", "False", smartcard);
                pipe.OpenVPN_EnableSmartCard_Send("True", out isfaild);
                await pipe.OpenVpn_Connect();
                events.Until("OnConnected");
                EndSession();
            }
        }
    }
}
