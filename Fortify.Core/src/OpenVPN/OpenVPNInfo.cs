using Fortify.Core.OpenVPN.Enums;

namespace Fortify.Core.OpenVPN
{
    public class OpenVPNInfo
    {
        internal ConnectionStates State { get; set; } = ConnectionStates.UnConfigured;
        /// <summary>
        /// The server address of the last CONNECTED state; empty before.
        /// </summary>
        internal string Public_IP_Address { get; set; } = string.Empty;

        public ConnectionStates GetConnectionState()
        {
            return State;
        }

        public string GetPublic_IP_Address()
        {
            return Public_IP_Address;
        }
    }
}
