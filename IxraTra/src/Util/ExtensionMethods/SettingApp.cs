using System;
using System.IO;

namespace IxraTra.Util.ExtensionMethods
{
    /// <summary>
    /// The TAP adapter tools shipped in the tap folder beside IxraTra.exe.
    /// </summary>
    public static class SettingApp
    {
        private static readonly string TapFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tap");

        public static string tapctl_Path => Path.Combine(TapFolder, "tapctl.exe");
        public static string oemvista_inf_Path => Path.Combine(TapFolder, "OemVista.inf");
        public static string tabinstall_Path => Path.Combine(TapFolder, "tapinstall.exe");
    }
}
