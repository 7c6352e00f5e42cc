using Fortify.Core.OpenVPN;
using Fortify.Core.OpenVPN.Setup;
using Fortify.Core.PipeService;
using Fortify.Core.PipeService.PipeServiceAction;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading.Tasks;
using static Fortify.Core.IxraTraService.Configuration.PipeCommands;

namespace Fortify.Core.IxraTraService.Core
{
    internal sealed class FortifyService
        : IAsyncService, IDisposable
    {
        private Server ServerPipe;
        private bool disposed;
        public const string NameApplication = "IxraTra";
        private const string Splitter = "+%$%+";

        private OpenVPNAction openVPN;

        public FortifyService()
        {

        }

        public Task StartAsync()
        {
            ServerPipe = new Server(Configuration.WindowsServiceConfig.NamedPipeName, p =>
            {
                p.StartStringReaderAsync();
            });

            ServerPipe.OnReceived += OnReceivedHandle;
            ServerPipe.OnConnected += OnConnnectedHandle;
            ServerPipe.OnClosed += OnClosedHandleAsync;
            return Task.CompletedTask;
        }
        public Task StopAsync()
        {
            ServerPipe.Dispose();
            ServerPipe = null;
            return Task.CompletedTask;
        }

        ~FortifyService()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    ServerPipe?.Dispose();
                }
                openVPN?.Dispose();
                disposed = true;
            }
        }

        public void OnConnnectedHandle(PipeServiceInfo info)
        {

            Console.WriteLine("ServerPipe.OnConnected");
        }

        public async void OnReceivedHandle(PipeServiceInfo info)
        {
            var data = info.GetData();

            if (data.Equals(IsApplicationAllUserRegistried_Send))
            {
                IsApplicationAllUserRegistried();

            }
            else if (data.StartsWith(AddApplicationToAllUserStartup_Send))
            {
                AddApplicationToAllUserStartup(data.Split(new string[] { Splitter }, StringSplitOptions.None)[1]);

            }
            else if (data.Equals(RemoveApplicationFromAllUserStartup_Send))
            {
                RemoveApplicationFromAllUserStartup();

            }
            else if (data.StartsWith(GetIfExistTap_CallLogical_vpn_Tab_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                GetIfExistTap_CallLogical_vpn_Tab(array[1], array[2],array[3]);
            }
            else if (data.StartsWith(OpenVPN_Constructor_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                OpenVpn_Constructor(array[1], array[2],array[3], array[4]);

            }
            else if (data.StartsWith(OpenVPN_NumCycleOfReconnecting_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                OpenVpn_NumCycleOfReconnecting(array[1]);

            }
            else if (data.StartsWith(OpenVPN_EnableSmartCard_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                OpenVpn_EnableSmartCard(array[1]);
            }
            else if (data.StartsWith(OpenVPN_EnableKillSwitch_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                OpenVpn_EnableKillSwitch(array[1]);

            }
            else if (data.Equals(OpenVpn_GetConnectionState_Send))
            {
                OpenVpn_GetConnectionState();

            }
            else if (data.StartsWith(OpenVpn_Configuration_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                OpenVpn_Configuration(array[1], array[2]);

            }
            else if (data.Equals(OpenVpn_Start_Send))
            {
                await OpenVpn_Start();

            }
            else if (data.Equals(OpenVpn_Connect_Send))
            {
                await OpenVpn_Connect();

            }
            else if (data.Equals(OpenVpn_Disconnect_Send))
            {
                await OpenVpn_Disconnect();

            }
            else if (data.Equals(OpenVpn_Reconnect_Send))
            {
                await OpenVpn_Reconnect();

            }
            else if (data.Equals(OpenVpn_RemoveRefuseRun_Send))
            {
                OpenVpn_RemoveRefuseRun();

            }
            else if (data.Equals(OpenVpn_Dispose_Send))
            {
                OpenVpn_Dispose();

            }
            else if (data.StartsWith(ovpn_Write_Send))
            {
                var array = data.Split(new string[] { Splitter }, StringSplitOptions.None);
                ovpn_WriteAllText(array[1], array[2]);

            }
        }

        public async void OnClosedHandleAsync(PipeServiceInfo info)
        {
            Console.WriteLine("ServerPipe.OnClosed");
            await StartAsync();
        }

        private void IsApplicationAllUserRegistried()
        {
            var r = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            if(r.GetValue(NameApplication)!=null)
                ServerPipe.SendString(IsApplicationAllUserRegistried_true);
            else
                ServerPipe.SendString(IsApplicationAllUserRegistried_false);
        }

        private void AddApplicationToAllUserStartup(string executingAssembly_Location)
        {
            try
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                {
                    rk.SetValue(NameApplication, $"\"{executingAssembly_Location}\"");
                }

                using (TaskService ts = new TaskService())
                {
                    using (TaskDefinition td = ts.NewTask())
                    {
                        td.Principal.RunLevel = TaskRunLevel.Highest;
                        td.Triggers.AddNew(TaskTriggerType.Logon);
                        td.Actions.Add(new ExecAction(executingAssembly_Location));
                        ts.RootFolder.RegisterTaskDefinition(NameApplication, td);
                    }
                }
            }
            catch (Exception)
            {
            }
            ServerPipe.SendString(AddApplicationToAllUserStartup_Recive);
        }

        private void RemoveApplicationFromAllUserStartup()
        {
            try
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                    rk.DeleteValue(NameApplication, throwOnMissingValue: false);

                using (TaskService ts = new TaskService())
                    ts.RootFolder.DeleteTask(NameApplication, exceptionOnNotExists: false);
            }
            catch (Exception)
            {

            }
            ServerPipe.SendString(RemoveApplicationFromAllUserStartup_Recive);
        }

        private void GetIfExistTap_CallLogical_vpn_Tab(string tapctl_path, string oemvista_inf_path,string tabinstall_path)
        {
            bool exist = TapDeviceApp.GetIfExistTap(NameApplication);
            if (!exist)
            {
                TapDeviceApp.CreateTap(tapctl_path, NameApplication);
                if (TapDeviceApp.GetIfExistTap(NameApplication))
                    ServerPipe.SendString(GetIfExistTap_CallLogical_vpn_Tab_true);
                else
                    ServerPipe.SendString(GetIfExistTap_CallLogical_vpn_Tab_false);
            }
            else
                ServerPipe.SendString(GetIfExistTap_CallLogical_vpn_Tab_true);
        }

        private void OpenVpn_Constructor(string username, string password, string numCycleOfReconnecting, string enableSmartCard)
        {
            openVPN = new OpenVPNAction(username, password);
            openVPN.NumCycleOfReconnecting = int.Parse(numCycleOfReconnecting);
            openVPN.EnableSmartCard = bool.Parse(enableSmartCard);
            InitVPNEvent();
            ServerPipe.SendString(OpenVPN_Constructor_Recive);
        }
        private void OpenVpn_NumCycleOfReconnecting(string numCycleOfReconnecting)
        {
            if (openVPN != null)
            {
                openVPN.NumCycleOfReconnecting = int.Parse(numCycleOfReconnecting);
                openVPN.SetNumCycleOfReconnecting();
            }
            ServerPipe.SendString(OpenVPN_NumCycleOfReconnecting_Recive);
        }
        private void OpenVpn_EnableSmartCard(string enableSmartCard)
        {
            if (openVPN != null)
            {
                openVPN.EnableSmartCard = bool.Parse(enableSmartCard);
            }
            ServerPipe.SendString(OpenVPN_EnableSmartCard_Recive);
        }
        private void OpenVpn_EnableKillSwitch(string enableKillSwitch)
        {
            if (bool.Parse(enableKillSwitch))
            {
                FirewallManager.Block_Inbound_Outbound();
            }
            else
            {
                FirewallManager.Allow_Inbound_Outbound();
            }
            ServerPipe.SendString(OpenVPN_EnableKillSwitch_Recive);
        }

        private void InitVPNEvent()
        {
            openVPN.OnConnecting += (info) => ServerPipe.SendString(OpenVpn_OnConnecting + Splitter + info.GetPublic_IP_Address());
            openVPN.OnConnected += (info) => ServerPipe.SendString(OpenVpn_OnConnected + Splitter + info.GetPublic_IP_Address());
            openVPN.OnReconnecting += (info) => ServerPipe.SendString(OpenVpn_OnReconnecting + Splitter + info.GetPublic_IP_Address());
            openVPN.OnDisconnected += (info) => ServerPipe.SendString(OpenVpn_OnDisconnected + Splitter + info.GetPublic_IP_Address());
            openVPN.OnEndCycle += (info) => ServerPipe.SendString(OpenVpn_OnEndCycle + Splitter + info.GetPublic_IP_Address());
            openVPN.OnCorrupted += (info) => ServerPipe.SendString(OpenVpn_OnCorrupted + Splitter + info.GetPublic_IP_Address());
        }

        private void OpenVpn_GetConnectionState()
        {

            switch (openVPN.OpenVPNInfo.GetConnectionState())
            {
                default:
                    break;
                case OpenVPN.Enums.ConnectionStates.UnConfigured:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_UnConfigured);
                    break;
                case OpenVPN.Enums.ConnectionStates.Configured:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Configured);
                    break;
                case OpenVPN.Enums.ConnectionStates.Ready:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Ready);
                    break;
                case OpenVPN.Enums.ConnectionStates.Connecting:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Connecting);
                    break;
                case OpenVPN.Enums.ConnectionStates.Connected:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Connected);
                    break;
                case OpenVPN.Enums.ConnectionStates.Disconnect:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Disconnect);
                    break;
                case OpenVPN.Enums.ConnectionStates.Reconnect:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Reconnect);
                    break;
                case OpenVPN.Enums.ConnectionStates.Corrupted:
                    ServerPipe.SendString(OpenVpn_GetConnectionState_Corrupted);
                    break;
            }
        }

        private void OpenVpn_Configuration(string openvpnPath, string ovpnPath)
        {
            openVPN.Configuration(openvpnPath, ovpnPath, null);
            ServerPipe.SendString(OpenVpn_Configuration_Recive);
        }

        private async Task OpenVpn_Start()
        {
            await openVPN.Start();
            await ServerPipe.SendString(OpenVpn_Start_Recive);

        }

        private async Task OpenVpn_Connect()
        {
            await openVPN.Connect();
            await ServerPipe.SendString(OpenVpn_Connect_Recive);

        }

        private async Task OpenVpn_Disconnect()
        {
            await openVPN.Disconnect();
            await ServerPipe.SendString(OpenVpn_Disconnect_Recive);

        }

        private async Task OpenVpn_Reconnect()
        {
            await openVPN.Reconnect();
            await ServerPipe.SendString(OpenVpn_Reconnect_Recive);

        }

        private void OpenVpn_RemoveRefuseRun()
        {
            openVPN.RemoveRefuseRun();
            ServerPipe.SendString(OpenVpn_RemoveRefuseRun_Recive);

        }

        private void OpenVpn_Dispose()
        {
            openVPN.Dispose();
            ServerPipe.SendString(OpenVpn_Dispose_Recive);
        }

        private void ovpn_WriteAllText(string path, string contents)
        {
            File.WriteAllText(path, contents);
            ServerPipe.SendString(ovpn_Write_Recive);
        }


    }
}
