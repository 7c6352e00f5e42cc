using IxraTra.Util.Security;
using System.Windows;

namespace IxraTra
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new Views.SplashScreen(SecureSettingApp.IsSecureExist()).Show();
        }
    }
}
