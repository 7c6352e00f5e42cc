/*
 * Client side of a request-reply protocol over a local named pipe. Each request method sends a
 * command token, sometimes followed by Splitter-joined arguments, then waits until the reply
 * handler installed by InitClient fills the matching PipeCommands entry or the pipe disconnects.
 * Synchronous methods block through HelperExtentions.WaitingWhile and report failure through an
 * out flag. The four async OpenVPN control methods poll every 40 ms and return false on failure.
 * Replies that are not exact tokens are matched by prefix, and their text goes to the six public
 * connection events. ResetInitClientService rebuilds the client with fresh handlers.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Fortify.Core.PipeService;
using IxraTra.Services.helper;
using Fortify.Core.OpenVPN.Enums;
using IxraTra.Util.ExtensionMethods;

namespace IxraTra.Services
{ 
    public sealed class FortifyPipe : IDisposable
    {
        #region Const Variables
        
        /// <summary>
        /// Pipe name used by InitClient; the server name it is paired with is ".", the local
        /// machine.
        /// </summary>
        const string NamedPipeName = @"FortifyPipe";
        /// <summary>
        /// Separator between a command token and each argument in outgoing messages; incoming event
        /// messages are split on the same sequence in the reply handler.
        /// </summary>
        const string Splitter = "+%$%+";
        #endregion
        #region Variables
        /// <summary>
        /// Replaced by every InitClient call, so code holding the old client keeps a closed
        /// instance after ResetInitClientService.
        /// </summary>
        PipeServiceAction.Client ClientPipe { get; set; }
        private bool disposed = false;

        #endregion
        /// <summary>
        /// The bool returned by Connect is ignored here, so construction succeeds even if no
        /// service is listening; later sends then fail and report isfaild.
        /// </summary>
        public FortifyPipe()
        {
            InitClient();
            ClientPipe.Connect(1500);
        }

        private void InitClient()
        {
            // The connect callback starts the asynchronous string reader, which is what delivers
            // incoming messages to OnReceived below.
            ClientPipe = new PipeServiceAction.Client(PipeServerName: ".", pipeName: NamedPipeName,
                                p =>
                                {
                                    p.StartStringReaderAsync();
                                });
            // Forwards pipe closure to subscribers of OnServiceClosed; the backing event lives on
            // this instance, so subscribers survive a client rebuild.
            ClientPipe.OnClosed += info =>
            {
                _OnServiceClosed?.Invoke(info);
            };
            // Exact-token replies write into PipeCommands entries that the request methods poll.
            // Several tokens can share one entry with different values: eight tokens cover every
            // ConnectionStates value given to OpenVpn_GetConnectionState, and two tokens give true
            // or false for the registration and TAP queries.
            ClientPipe.OnReceived += info =>
            {
                switch (info.GetData())
                {
                    case "{6FF560B1-E2AC-4AF4-A5F3-89F7B8D96280}":
                        PipeCommands.IsApplicationAllUserRegistried.Set(true, true);
                        break;
                    case "{5A91EEF1-388D-4DFF-955B-09F50C26AE79}":
                        PipeCommands.IsApplicationAllUserRegistried.Set(false, true);
                        break;
                    case "{81181675-5CC8-4464-8D86-41DCC4DCDA30}":
                        PipeCommands.AddApplicationToAllUserStartup.Set(0, true);
                        break;
                    case "{F6291190-2734-40BC-A555-3ABD94C704EA}":
                        PipeCommands.RemoveApplicationFromAllUserStartup.Set(0, true);
                        break;
                    case "{82478ED3-00CB-4291-A9DA-4FB21881E803}":
                        PipeCommands.GetIfExistTap_CallLogical_vpn_Tab.Set(true, true);
                        break;
                    case "{C5BC6F91-8603-4547-9DCE-D5D62CC8A157}":
                        PipeCommands.GetIfExistTap_CallLogical_vpn_Tab.Set(false, true);
                        break;
                    case "{F5A6114F-B8FF-45AA-9569-E3534AD8C557}":
                        PipeCommands.OpenVPN_Constructor.Set(0, true);
                        break;
                    case "{08704491-2139-4E31-B787-6D2BF426AAC1}":
                        PipeCommands.OpenVPN_NumCycleOfReconnecting.Set(0, true);
                        break;
                    case "{3AD0D9BE-2CD6-4AFF-8905-D2C8AB6075D9}":
                        PipeCommands.OpenVPN_EnableSmartCard.Set(0, true);
                        break;
                    case "{6DE1FB27-0CA1-4D54-BBFE-B9103AED4577}":
                        PipeCommands.OpenVPN_EnableKillSwitch.Set(0, true);
                        break;
                    case "{7991E12E-87C5-42E0-8A20-634E36DE7DDE}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.UnConfigured, true);
                        break;
                    case "{8673A38E-8DC8-4A67-8E41-170BC00F1A9D}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Configured, true);
                        break;
                    case "{AF180F99-D60C-4B3B-B71B-9AA59A472354}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Ready, true);
                        break;
                    case "{1D698192-0B92-4B3D-8C66-4488FDBFC5BB}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Connecting, true);
                        break;
                    case "{ADBEA799-FD20-4197-85A7-6F9280F51EB0}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Connected, true);
                        break;
                    case "{01DB85CF-2CB4-43F4-90F4-858C017107B0}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Disconnect, true);
                        break;
                    case "{30935CDC-C51E-4CC4-AA25-75BFCE6375E1}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Reconnect, true);
                        break;
                    case "{72AF34E7-5B4D-45FC-BBE4-E02C126E3392}":
                        PipeCommands.OpenVpn_GetConnectionState.Set(ConnectionStates.Corrupted, true);
                        break;
                    case "{52AE24F6-7E0F-4191-94E6-C00DC8FAB801}":
                        PipeCommands.OpenVpn_Configuration.Set(0, true);
                        break;
                    case "{0614E5EE-A51F-45DF-BDFE-8F782C62C362}":
                        PipeCommands.OpenVpn_Start.Set(0, true);
                        break;
                    case "{FC388104-90EB-4913-98BD-B100C757E37A}":
                        PipeCommands.OpenVpn_Connect.Set(0, true);
                        break;
                    case "{82A35476-2485-4C92-A9E5-8B97BBFF8195}":
                        PipeCommands.OpenVpn_Disconnect.Set(0, true);
                        break;
                    case "{A11B89FD-77F1-4101-8A29-0589C92EC340}":
                        PipeCommands.OpenVpn_Reconnect.Set(0, true);
                        break;
                    case "{E5CE27A6-6C5A-4576-9166-8E6F4D0D40E2}":
                        PipeCommands.OpenVpn_RemoveRefuseRun.Set(0, true);
                        break;
                    case "{AA413AAB-0F76-4B0F-BB1B-8F9824D34FCF}":
                        PipeCommands.OpenVpn_Dispose.Set(0, true);
                        break;
                    case "{8F69EC26-1899-4F1D-9975-07B8D3A9658D}":
                        PipeCommands.ovpn_Write.Set(0, true);
                        break;

                    // Messages that match no token and none of the prefixes below are dropped
                    // without effect.
                    default:
                        string data = info.GetData();
                        // Each prefixed message must hold at least one Splitter after its prefix,
                        // or indexing [1] throws inside the handler. For "prefix+%$%+text" the
                        // event receives "text"; anything after a second separator is discarded.
                        if (data.StartsWith("{6993B6EE-02DE-456D-812B-A0526286C845}")) OnConnectingChanged(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);
                        else if (data.StartsWith("{B94E3E5B-DF86-4135-A808-A21F47BDB57B}")) OnConnectedChanged(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);
                        else if (data.StartsWith("{85B7DF6B-353B-4261-B5C3-09138AD85B9D}")) OnReconnectingChanged(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);
                        else if (data.StartsWith("{3D7AFFF3-B4C0-435A-8031-FAAD5DF935B4}")) OnDisconnectedChanged(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);
                        else if (data.StartsWith("{1A72177F-0475-44B7-BAA4-479EA9EC32F4}")) OnEndCycleChanged(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);
                        else if (data.StartsWith("{3A768097-2C49-4559-A747-157A197D846D}")) OnCorruptedChanged(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);
                        break;
                }
            };
        }

        /// <summary>
        /// Shared pattern for the synchronous requests: send, then on a send failure return early
        /// with isfaild taken from RefreshInitClientService. Otherwise wait, set isfaild to whether
        /// the reply is still outstanding, and Reset the entry for the next request.
        /// </summary>
        public bool IsApplicationAllUserRegistried(out bool isfaild)
        {
            ClientPipe.SendString("{811F7F29-4E65-4905-99A8-9119BD7EC430}", out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return false; }

            // Blocks the calling thread until the reply arrives or the service closes the pipe;
            // the latter sets isfaild.
            HelperExtentions.WaitingWhile(() => PipeCommands.IsApplicationAllUserRegistried.IsWaitingResult && ClientPipe.IsConnected);
            // True only when the wait ended because the pipe disconnected before the reply handler
            // set this entry.
            isfaild = PipeCommands.IsApplicationAllUserRegistried.IsWaitingResult;

            PipeCommands.IsApplicationAllUserRegistried.Reset();
            // Result is read after Reset, so the returned value is whatever Reset leaves in the
            // entry.
            return PipeCommands.IsApplicationAllUserRegistried.Result;
        }
        public void AddApplicationToAllUserStartup(out bool isfaild)
        {
            // Sends the file path of the assembly that contains this code as the single argument.
            ClientPipe.SendString("{5B64A996-505B-41AA-82FD-77AB2677B640}" + Splitter + Assembly.GetExecutingAssembly().Location, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }
            HelperExtentions.WaitingWhile(() => PipeCommands.AddApplicationToAllUserStartup.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.AddApplicationToAllUserStartup.IsWaitingResult;
            PipeCommands.AddApplicationToAllUserStartup.Reset();
        }
        public void RemoveApplicationFromAllUserStartup(out bool isfaild)
        {
            ClientPipe.SendString("{B8201194-EE02-4A8F-90FB-A0286F38D97D}", out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.RemoveApplicationFromAllUserStartup.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.RemoveApplicationFromAllUserStartup.IsWaitingResult;
            PipeCommands.RemoveApplicationFromAllUserStartup.Reset();
        }

        public bool GetIfExistTap_CallLogical_vpn_Tab(string tapctl_path, string oemvista_inf_path, string tabinstall_path, out bool isfaild)
        {
            // The three paths are sent in this order, separated by Splitter, and the reply is true
            // or false through the GetIfExistTap_CallLogical_vpn_Tab entry.
            ClientPipe.SendString("{FD779493-41EF-4E63-A5FD-31EF0374BB07}" + Splitter + tapctl_path + Splitter + oemvista_inf_path + Splitter + tabinstall_path, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return false; }

            HelperExtentions.WaitingWhile(() => PipeCommands.GetIfExistTap_CallLogical_vpn_Tab.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.GetIfExistTap_CallLogical_vpn_Tab.IsWaitingResult;
            PipeCommands.GetIfExistTap_CallLogical_vpn_Tab.Reset();
            return PipeCommands.GetIfExistTap_CallLogical_vpn_Tab.Result;
        }


        public void OpenVpn_Constructor(string username, string password, string numCycleOfReconnecting, string enableSmartCard, out bool isfaild)
        {
            // Four arguments in fixed order: username, password, reconnect cycle count, smart card
            // flag. Swapping the order changes which field the receiver reads.
            ClientPipe.SendString("{9DF6BD32-0262-4017-95B1-5650E23C51EF}" + Splitter + username + Splitter + password + Splitter + numCycleOfReconnecting + Splitter + enableSmartCard, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVPN_Constructor.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVPN_Constructor.IsWaitingResult;
            PipeCommands.OpenVPN_Constructor.Reset();
        }

        public void OpenVpn_NumCycleOfReconnecting(string numCycleOfReconnecting, out bool isfaild)
        {
            ClientPipe.SendString("{489A0926-AB2F-4636-A87B-E90478515517}" + Splitter + numCycleOfReconnecting, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVPN_NumCycleOfReconnecting.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVPN_NumCycleOfReconnecting.IsWaitingResult;
            PipeCommands.OpenVPN_NumCycleOfReconnecting.Reset();
        }

        public void OpenVPN_EnableSmartCard_Send(string enableSmartCard, out bool isfaild)
        {
            ClientPipe.SendString("{D064D47D-8C67-4F22-ABBD-3D1E59FEDA34}" + Splitter + enableSmartCard, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVPN_EnableSmartCard.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVPN_EnableSmartCard.IsWaitingResult;
            PipeCommands.OpenVPN_EnableSmartCard.Reset();
        }

        /// <summary>
        /// The flag travels as text, and the same string is parsed locally below.
        /// </summary>
        public void OpenVPN_EnableKillSwitch_Send(string enableKillSwitch, out bool isfaild)
        {
            ClientPipe.SendString("{39C12FFB-EFD0-44C4-8748-A9E309B3A8D9}" + Splitter + enableKillSwitch, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }
            // bool.Parse accepts only "true" or "false" (case-insensitive, surrounding whitespace
            // allowed) and throws FormatException otherwise, after the message has already been
            // sent. For "true", the entry is set here, so the wait below ends at once without a
            // reply. For "false", it waits for the service reply.
            if (bool.Parse(enableKillSwitch)) PipeCommands.OpenVPN_EnableKillSwitch.Set(0, true);
            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVPN_EnableKillSwitch.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVPN_EnableKillSwitch.IsWaitingResult;
            PipeCommands.OpenVPN_EnableKillSwitch.Reset();
        }

        public ConnectionStates OpenVpn_GetConnectionState(out bool isfaild)
        {
            ClientPipe.SendString("{08D3AA33-0CD1-4F54-BDE0-6CDDC2D721D3}", out isfaild);
            // Idle is the failure value; no reply token sets Idle, so callers can tell it apart
            // from a reported state.
            if (isfaild) { isfaild = RefreshInitClientService(); return ConnectionStates.Idle; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVpn_GetConnectionState.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVpn_GetConnectionState.IsWaitingResult;
            PipeCommands.OpenVpn_GetConnectionState.Reset();
            return PipeCommands.OpenVpn_GetConnectionState.Result;
        }

        public void OpenVpn_Configuration(string openvpnPath, string ovpnPath, out bool isfaild)
        {
            ClientPipe.SendString("{964F78EB-ED1F-4904-8D4A-90D5E742D01C}" + Splitter + openvpnPath + Splitter + ovpnPath, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVpn_Configuration.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVpn_Configuration.IsWaitingResult;
            PipeCommands.OpenVpn_Configuration.Reset();
        }

        /// <summary>
        /// Unlike the synchronous methods, these four report every failure as a false return, and
        /// the value of RefreshInitClientService is discarded.
        /// </summary>
        public async Task<bool> OpenVpn_Start()
        {
            await ClientPipe.SendString("{9BC1205F-1973-41CC-B7CF-D0F8AEFC6699}", out bool isfaild);
            // The loop has no time limit. It ends when the reply handler marks the result set, or
            // with false when the service closes the pipe first.
            if (isfaild) { RefreshInitClientService(); return false; };

            while (PipeCommands.OpenVpn_Start.IsWaitingResult && ClientPipe.IsConnected) await Task.Delay(40);
            // A disconnect during the wait returns false before Reset, leaving this entry still
            // waiting.
            if (PipeCommands.OpenVpn_Start.IsWaitingResult) return false;

            PipeCommands.OpenVpn_Start.Reset();
            return true;
        }
        /// <summary>
        /// Same send-and-poll sequence as OpenVpn_Start, using its own token and the
        /// OpenVpn_Connect entry.
        /// </summary>
        public async Task<bool> OpenVpn_Connect()
        {
            await ClientPipe.SendString("{A93E4CF8-AE35-4A2C-9065-F68FA3C40054}", out bool isfaild);
            if (isfaild) { RefreshInitClientService(); return false; };

            while (PipeCommands.OpenVpn_Connect.IsWaitingResult && ClientPipe.IsConnected) await Task.Delay(40);
            if (PipeCommands.OpenVpn_Connect.IsWaitingResult) return false;

            PipeCommands.OpenVpn_Connect.Reset();
            return true;
        }
        /// <summary>
        /// Same send-and-poll sequence as OpenVpn_Start, using the OpenVpn_Disconnect entry.
        /// </summary>
        public async Task<bool> OpenVpn_Disconnect()
        {
            await ClientPipe.SendString("{9DFCE295-48C7-476E-9084-798413706711}", out bool isfaild);
            if (isfaild) { RefreshInitClientService(); return false; };

            while (PipeCommands.OpenVpn_Disconnect.IsWaitingResult && ClientPipe.IsConnected) await Task.Delay(40);
            if (PipeCommands.OpenVpn_Disconnect.IsWaitingResult) return false;

            PipeCommands.OpenVpn_Disconnect.Reset();
            return true;
        }
        /// <summary>
        /// Same send-and-poll sequence as OpenVpn_Start, using the OpenVpn_Reconnect entry.
        /// </summary>
        public async Task<bool> OpenVpn_Reconnect()
        {
            await ClientPipe.SendString("{DFFF30BD-D958-458C-B0B5-F7D4949ECA2B}", out bool isfaild);
            if (isfaild) { RefreshInitClientService(); return false; };

            while (PipeCommands.OpenVpn_Reconnect.IsWaitingResult && ClientPipe.IsConnected) await Task.Delay(40);
            if (PipeCommands.OpenVpn_Reconnect.IsWaitingResult) return false;

            PipeCommands.OpenVpn_Reconnect.Reset();
            return true;
        }
        public void OpenVpn_RemoveRefuseRun(out bool isfaild)
        {
            ClientPipe.SendString("{4813205F-8391-4FC1-9083-3BA0FC53E7C2}", out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVpn_RemoveRefuseRun.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVpn_RemoveRefuseRun.IsWaitingResult;
            PipeCommands.OpenVpn_RemoveRefuseRun.Reset();
        }
        public void OpenVpn_Dispose(out bool isfaild)
        {
            ClientPipe.SendString("{37F86956-118C-4F5D-8B8C-A999EA7A4D9C}", out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; }

            HelperExtentions.WaitingWhile(() => PipeCommands.OpenVpn_Dispose.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.OpenVpn_Dispose.IsWaitingResult;
            PipeCommands.OpenVpn_Dispose.Reset();
        }


        /// <summary>
        /// Each private event is raised from the default branch of the reply handler, and the
        /// public accessor only wraps it. Dispose uses the wrappers to clear the invocation lists.
        /// </summary>
        event Action<string> _OnConnecting;
        public event Action<string> OnConnecting { add => _OnConnecting += value; remove => _OnConnecting -= value; }
        private void OnConnectingChanged(string info) { _OnConnecting?.Invoke(info); }

        event Action<string> _OnConnected;
        public event Action<string> OnConnected { add => _OnConnected += value; remove => _OnConnected-= value; }
        private void OnConnectedChanged(string info) { _OnConnected?.Invoke(info); }

        event Action<string> _OnReconnecting;
        public event Action<string> OnReconnecting { add => _OnReconnecting += value; remove => _OnReconnecting -= value; }
        private void OnReconnectingChanged(string info) { _OnReconnecting?.Invoke(info); }

        event Action<string> _OnDisconnected;
        public event Action<string> OnDisconnected { add => _OnDisconnected += value; remove => _OnDisconnected -= value; }
        private void OnDisconnectedChanged(string info) { _OnDisconnected?.Invoke(info); }

        event Action<string> _OnEndCycle;
        public event Action<string> OnEndCycle { add => _OnEndCycle += value; remove => _OnEndCycle -= value; }
        private void OnEndCycleChanged(string info) { _OnEndCycle?.Invoke(info); }

        event Action<string> _OnCorrupted;
        public event Action<string> OnCorrupted { add => _OnCorrupted += value; remove => _OnCorrupted -= value; }
        private void OnCorruptedChanged(string info) { _OnCorrupted?.Invoke(info); }


        /// <summary>
        /// Path and full contents travel in one message, path first. The receiver separates them on
        /// Splitter, so contents holding that sequence would split there.
        /// </summary>
        public void ovpn_WriteAllText(string path, string contents, out bool isfaild)
        {
            ClientPipe.SendString("{75032298-3017-490F-863B-31378C470933}" + Splitter + path + Splitter + contents, out isfaild);
            if (isfaild) { isfaild = RefreshInitClientService(); return; };
            HelperExtentions.WaitingWhile(() => PipeCommands.ovpn_Write.IsWaitingResult && ClientPipe.IsConnected);
            isfaild = PipeCommands.ovpn_Write.IsWaitingResult;
            PipeCommands.ovpn_Write.Reset();
        }

        /// <summary>
        /// Returns true without touching the pipe, so callers whose send failed report isfaild as
        /// true. Restoring the connection is left to ResetInitClientService.
        /// </summary>
        private bool RefreshInitClientService()
        {
            return true;
        }

        /// <summary>
        /// Closes the current client, then builds a new one with the same handlers and connects it.
        /// It returns the connect result, which the constructor ignores.
        /// </summary>
        public bool ResetInitClientService()
        {
            ClientPipe.Close();
            InitClient();
            return ClientPipe.Connect(1500);
        }
        /// <summary>
        /// Raised from the OnClosed handler of whichever client is current.
        /// </summary>
        event PipeServiceEvent<PipeServiceInfo> _OnServiceClosed;
        public event PipeServiceEvent<PipeServiceInfo> OnServiceClosed { add => _OnServiceClosed += value; remove => _OnServiceClosed -= value; }



        

        #region Dispose
        /// <summary>
        /// The finalizer path only marks the object disposed; the pipe client is left alone.
        /// </summary>
        ~FortifyPipe()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposed flag makes repeated calls harmless. Handler removal and disposing the
        /// client happen only on the explicit Dispose path.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Removing a field's whole invocation list through its own accessor leaves
                    // that field null, which drops every subscriber at once.
                    OnConnected -= _OnConnected;
                    OnDisconnected -= _OnDisconnected;
                    OnReconnecting -= _OnReconnecting;
                    OnConnecting -= _OnConnecting;
                    OnCorrupted -= _OnCorrupted;
                    OnEndCycle -= _OnEndCycle;
                    OnServiceClosed -= _OnServiceClosed;
                    ClientPipe.Dispose();
                }
                disposed = true;
            }
        }
        #endregion
    }
}
