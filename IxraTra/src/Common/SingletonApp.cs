using System;
using IxraTra.Services;

namespace IxraTra.Common
{
    public static class SingletonApp
    {
        private static readonly Lazy<FortifyPipe> fortifyPipe = new Lazy<FortifyPipe>(() => new FortifyPipe());

        /// <summary>
        /// The app's one client of the service, connected on first use.
        /// </summary>
        public static FortifyPipe FortifyPipe => fortifyPipe.Value;
    }
}
