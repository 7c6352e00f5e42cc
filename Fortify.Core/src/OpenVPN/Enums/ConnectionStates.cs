namespace Fortify.Core.OpenVPN.Enums
{
    /// <summary>
    /// Idle is the app's value for "no reply"; the service reports the other eight.
    /// </summary>
    public enum ConnectionStates
    {
        Idle, UnConfigured, Configured, Ready, Connecting, Connected, Disconnect, Reconnect, Corrupted
    }
}
