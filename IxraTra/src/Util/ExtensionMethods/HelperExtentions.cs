using System;
using System.Net.NetworkInformation;
using System.Threading;

namespace IxraTra.Util.ExtensionMethods
{
    public static class HelperExtentions
    {
        public static T CastTo<T>(this object value)
        {
            return (T)value;
        }

        /// <summary>
        /// Blocks the calling thread while the condition holds, checking it every few milliseconds.
        /// </summary>
        public static void WaitingWhile(Func<bool> condition)
        {
            while (condition())
                Thread.Sleep(5);
        }

        public static bool IsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
