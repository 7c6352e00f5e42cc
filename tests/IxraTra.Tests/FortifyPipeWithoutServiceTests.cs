using System.Threading.Tasks;
using Fortify.Core.OpenVPN.Enums;
using Fortify.Core.PipeService.PipeServiceAction;
using IxraTra.Services;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// Runs outside the service collection, so no service listens.
    /// </summary>
    public class FortifyPipeWithoutServiceTests
    {
        [Fact]
        public async Task Calls_ReportFailureWhenNoServiceRuns()
        {
            using (var pipe = new FortifyPipe())
            {
                Assert.False(pipe.IsApplicationAllUserRegistried(out bool isfaild));
                Assert.True(isfaild);
                Assert.False(pipe.GetIfExistTap_CallLogical_vpn_Tab("tapctl", "inf", "tapinstall", out isfaild));
                Assert.True(isfaild);
                Assert.Equal(ConnectionStates.Idle, pipe.OpenVpn_GetConnectionState(out isfaild));
                Assert.True(isfaild);
                Assert.False(await pipe.OpenVpn_Connect());
            }
        }

        [Fact]
        public async Task Calls_ReportFailureWhenTheServiceLeavesBeforeReplying()
        {
            using (ServiceLeavingOnFirstCommand())
            using (var pipe = new FortifyPipe())
            {
                var start = pipe.OpenVpn_Start();
                Assert.Same(start, await Task.WhenAny(start, Task.Delay(10000)));
                Assert.False(await start);

                using (ServiceLeavingOnFirstCommand())
                {
                    Assert.True(pipe.ResetInitClientService());
                    var isfaild = Task.Run(() => { pipe.IsApplicationAllUserRegistried(out bool faild); return faild; });
                    Assert.Same(isfaild, await Task.WhenAny(isfaild, Task.Delay(10000)));
                    Assert.True(await isfaild);
                }
            }
        }

        /// <summary>
        /// The service's end of the pipe, closed when the first command arrives.
        /// </summary>
        private static Server ServiceLeavingOnFirstCommand()
        {
            var server = new Server("FortifyPipe", p => p.StartStringReaderAsync());
            server.OnReceived += info => server.Dispose();
            return server;
        }
    }
}
