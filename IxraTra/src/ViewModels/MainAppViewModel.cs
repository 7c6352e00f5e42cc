using System;
using IxraTra.Common;
using IxraTra.ViewModels.Base;

namespace IxraTra.ViewModels
{
    public class MainAppViewModel : BaseViewModel, IDisposable
    {
        /// <summary>
        /// Releases the app's pipe to the service, which then listens for the next client.
        /// </summary>
        public void Dispose()
        {
            SingletonApp.FortifyPipe.Dispose();
        }
    }
}
