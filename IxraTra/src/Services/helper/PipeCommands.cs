using Fortify.Core.OpenVPN.Enums;

namespace IxraTra.Services.helper
{
    /// <summary>
    /// Holds the reply to one service command. It starts waiting; Set(value, true) stores the
    /// result and ends the wait; Reset starts a new wait and keeps the result.
    /// </summary>
    public class PipeCommand<T>
    {
        private volatile bool isWaitingResult = true;

        public T Result { get; private set; }
        public bool IsWaitingResult => isWaitingResult;

        public void Set(T result, bool isArrived)
        {
            Result = result;
            isWaitingResult = !isArrived;
        }

        public void Reset()
        {
            isWaitingResult = true;
        }
    }

    /// <summary>
    /// One holder per command of FortifyPipe; int for a bare acknowledgement.
    /// </summary>
    public static class PipeCommands
    {
        public static readonly PipeCommand<bool> IsApplicationAllUserRegistried = new PipeCommand<bool>();
        public static readonly PipeCommand<int> AddApplicationToAllUserStartup = new PipeCommand<int>();
        public static readonly PipeCommand<int> RemoveApplicationFromAllUserStartup = new PipeCommand<int>();
        public static readonly PipeCommand<bool> GetIfExistTap_CallLogical_vpn_Tab = new PipeCommand<bool>();
        public static readonly PipeCommand<int> OpenVPN_Constructor = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVPN_NumCycleOfReconnecting = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVPN_EnableSmartCard = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVPN_EnableKillSwitch = new PipeCommand<int>();
        public static readonly PipeCommand<ConnectionStates> OpenVpn_GetConnectionState = new PipeCommand<ConnectionStates>();
        public static readonly PipeCommand<int> OpenVpn_Configuration = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVpn_Start = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVpn_Connect = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVpn_Disconnect = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVpn_Reconnect = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVpn_RemoveRefuseRun = new PipeCommand<int>();
        public static readonly PipeCommand<int> OpenVpn_Dispose = new PipeCommand<int>();
        public static readonly PipeCommand<int> ovpn_Write = new PipeCommand<int>();
    }
}
