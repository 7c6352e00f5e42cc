namespace Fortify.Core.OpenVPN.Setup
{
    /// <summary>
    /// The kill switch: Windows' firewall policy for every profile.
    /// </summary>
    public static class FirewallManager
    {
        public static void Block_Inbound_Outbound()
        {
            ProcessRunner.Run("netsh", "advfirewall set allprofiles firewallpolicy blockinbound,blockoutbound");
        }

        public static void Allow_Inbound_Outbound()
        {
            ProcessRunner.Run("netsh", "advfirewall set allprofiles firewallpolicy allowinbound,allowoutbound");
        }
    }
}
