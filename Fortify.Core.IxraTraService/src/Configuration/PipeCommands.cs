namespace Fortify.Core.IxraTraService.Configuration
{
    public class PipeCommands
    {
        public const string IsApplicationAllUserRegistried_Send = "{811F7F29-4E65-4905-99A8-9119BD7EC430}";
        public const string IsApplicationAllUserRegistried_true = "{6FF560B1-E2AC-4AF4-A5F3-89F7B8D96280}";
        public const string IsApplicationAllUserRegistried_false = "{5A91EEF1-388D-4DFF-955B-09F50C26AE79}";


        public const string AddApplicationToAllUserStartup_Send = "{5B64A996-505B-41AA-82FD-77AB2677B640}";
        public const string AddApplicationToAllUserStartup_Recive = "{81181675-5CC8-4464-8D86-41DCC4DCDA30}";

        public const string RemoveApplicationFromAllUserStartup_Send = "{B8201194-EE02-4A8F-90FB-A0286F38D97D}";
        public const string RemoveApplicationFromAllUserStartup_Recive = "{F6291190-2734-40BC-A555-3ABD94C704EA}";

        public const string GetIfExistTap_CallLogical_vpn_Tab_Send = "{FD779493-41EF-4E63-A5FD-31EF0374BB07}";
        public const string GetIfExistTap_CallLogical_vpn_Tab_true = "{82478ED3-00CB-4291-A9DA-4FB21881E803}";
        public const string GetIfExistTap_CallLogical_vpn_Tab_false = "{C5BC6F91-8603-4547-9DCE-D5D62CC8A157}";

        public const string OpenVPN_Constructor_Send = "{9DF6BD32-0262-4017-95B1-5650E23C51EF}";
        public const string OpenVPN_Constructor_Recive = "{F5A6114F-B8FF-45AA-9569-E3534AD8C557}";

        public const string OpenVPN_NumCycleOfReconnecting_Send = "{489A0926-AB2F-4636-A87B-E90478515517}";
        public const string OpenVPN_NumCycleOfReconnecting_Recive = "{08704491-2139-4E31-B787-6D2BF426AAC1}";

        public const string OpenVPN_EnableSmartCard_Send = "{D064D47D-8C67-4F22-ABBD-3D1E59FEDA34}";
        public const string OpenVPN_EnableSmartCard_Recive = "{3AD0D9BE-2CD6-4AFF-8905-D2C8AB6075D9}";

        public const string OpenVPN_EnableKillSwitch_Send = "{39C12FFB-EFD0-44C4-8748-A9E309B3A8D9}";
        public const string OpenVPN_EnableKillSwitch_Recive = "{6DE1FB27-0CA1-4D54-BBFE-B9103AED4577}";

        public const string OpenVpn_GetConnectionState_Send = "{08D3AA33-0CD1-4F54-BDE0-6CDDC2D721D3}";
        public const string OpenVpn_GetConnectionState_UnConfigured = "{7991E12E-87C5-42E0-8A20-634E36DE7DDE}";
        public const string OpenVpn_GetConnectionState_Configured = "{8673A38E-8DC8-4A67-8E41-170BC00F1A9D}";
        public const string OpenVpn_GetConnectionState_Ready = "{AF180F99-D60C-4B3B-B71B-9AA59A472354}";
        public const string OpenVpn_GetConnectionState_Connecting = "{1D698192-0B92-4B3D-8C66-4488FDBFC5BB}";
        public const string OpenVpn_GetConnectionState_Connected = "{ADBEA799-FD20-4197-85A7-6F9280F51EB0}";
        public const string OpenVpn_GetConnectionState_Disconnect = "{01DB85CF-2CB4-43F4-90F4-858C017107B0}";
        public const string OpenVpn_GetConnectionState_Reconnect = "{30935CDC-C51E-4CC4-AA25-75BFCE6375E1}";
        public const string OpenVpn_GetConnectionState_Corrupted = "{72AF34E7-5B4D-45FC-BBE4-E02C126E3392}";

        public const string OpenVpn_Configuration_Send = "{964F78EB-ED1F-4904-8D4A-90D5E742D01C}";
        public const string OpenVpn_Configuration_Recive = "{52AE24F6-7E0F-4191-94E6-C00DC8FAB801}";

        public const string OpenVpn_Start_Send = "{9BC1205F-1973-41CC-B7CF-D0F8AEFC6699}";
        public const string OpenVpn_Start_Recive = "{0614E5EE-A51F-45DF-BDFE-8F782C62C362}";

        public const string OpenVpn_Connect_Send = "{A93E4CF8-AE35-4A2C-9065-F68FA3C40054}";
        public const string OpenVpn_Connect_Recive = "{FC388104-90EB-4913-98BD-B100C757E37A}";

        public const string OpenVpn_Disconnect_Send = "{9DFCE295-48C7-476E-9084-798413706711}";
        public const string OpenVpn_Disconnect_Recive = "{82A35476-2485-4C92-A9E5-8B97BBFF8195}";

        public const string OpenVpn_Reconnect_Send = "{DFFF30BD-D958-458C-B0B5-F7D4949ECA2B}";
        public const string OpenVpn_Reconnect_Recive = "{A11B89FD-77F1-4101-8A29-0589C92EC340}";

        public const string OpenVpn_RemoveRefuseRun_Send = "{4813205F-8391-4FC1-9083-3BA0FC53E7C2}";
        public const string OpenVpn_RemoveRefuseRun_Recive = "{E5CE27A6-6C5A-4576-9166-8E6F4D0D40E2}";

        public const string OpenVpn_Dispose_Send = "{37F86956-118C-4F5D-8B8C-A999EA7A4D9C}";
        public const string OpenVpn_Dispose_Recive = "{AA413AAB-0F76-4B0F-BB1B-8F9824D34FCF}";

        public const string OpenVpn_OnConnecting = "{6993B6EE-02DE-456D-812B-A0526286C845}";
        public const string OpenVpn_OnConnected = "{B94E3E5B-DF86-4135-A808-A21F47BDB57B}";
        public const string OpenVpn_OnReconnecting = "{85B7DF6B-353B-4261-B5C3-09138AD85B9D}";
        public const string OpenVpn_OnDisconnected = "{3D7AFFF3-B4C0-435A-8031-FAAD5DF935B4}";
        public const string OpenVpn_OnEndCycle = "{1A72177F-0475-44B7-BAA4-479EA9EC32F4}";
        public const string OpenVpn_OnCorrupted = "{3A768097-2C49-4559-A747-157A197D846D}";


        public const string ovpn_Write_Send = "{75032298-3017-490F-863B-31378C470933}";
        public const string ovpn_Write_Recive = "{8F69EC26-1899-4F1D-9975-07B8D3A9658D}";

    }
}
