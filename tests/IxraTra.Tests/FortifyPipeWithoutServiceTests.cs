using System.Threading.Tasks;
using Fortify.Core.OpenVPN.Enums;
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
    }
}
