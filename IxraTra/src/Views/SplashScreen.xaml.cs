using IxraTra.Common;
using IxraTra.Services;
using IxraTra.Services.DTOs.Authentication;
using IxraTra.Services.helper;
using IxraTra.Util.Extensions;
using IxraTra.Util.Security;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using static IxraTra.Util.ExtensionMethods.SettingApp;
using static IxraTra.Util.ExtensionMethods.HelperExtentions;
namespace IxraTra.Views
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window
    {

        readonly BackgroundWorker worker = new BackgroundWorker();

        private readonly bool IsMainApp;
        private bool PremiumVersion = true;

        private bool Success_vpn_Tab;
        private bool isServiceOff;

        public SplashScreen(bool isSecureExist)
        {
            InitializeComponent();

            this.IsMainApp = isSecureExist;

            this.worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.WorkerSupportsCancellation = true;
            worker.RunWorkerAsync();

        }
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
                // Runs on the worker thread; both flags are read only after completion. If this
                // throws, both stay false and the unsupported-device message shows.
                Success_vpn_Tab = SingletonApp.FortifyPipe.GetIfExistTap_CallLogical_vpn_Tab(tapctl_Path, oemvista_inf_Path, tabinstall_Path, out isServiceOff);
        }
        public void RunIxraTraService()
        {
            Process proc = new Process();

            // Resolved from the current working directory, not the executable's folder.
            proc.StartInfo.FileName = Path.Combine(Directory.GetCurrentDirectory(), "IxraTraService", "IxraTraService.exe");
            proc.StartInfo.Arguments = "start";
            // This verb asks for elevation; declining makes Start throw, and the splash then closes.
            proc.StartInfo.Verb = "runas";
            try
            {
                proc.Start();
                // Blocks the UI thread until the service command returns.
                proc.WaitForExit();
            }
            catch (Win32Exception) { }
            finally { proc.Close(); }
        }
        private async void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Service state is checked before the adapter result, so a stopped service always wins
            // over an adapter failure.
            if (isServiceOff)
            {
                if (MessageBox.Show("Please check your services and start \"IxraTraService\" \nPress Yes to to start IxraTraService by app then restart Fortify.",
                    "IxraTraService Corrupted", MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                {
                    RunIxraTraService();
                }
                // The splash closes either way; the user must restart the app after the service
                // starts.
                Close();
                return;
            }
            else
            if (!Success_vpn_Tab)
            {
                MessageBox.Show("We apologize. Your device cannot be supported for some reason .. Please tell us on https://support.example/"
                            , "unspotted", MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }
            else
            if (IsMainApp && SecureSettingApp.GetIsPremium().ParseToBoolean() == PremiumVersion)
            {
                RunWindowApp();
            }
            else
            {
                await RunWindowLogin();
            }

        }
        private void RunWindowApp()
        {
            var workingArea = SystemParameters.WorkArea;

            MainAppWindow winchild = new MainAppWindow();

            Application.Current.MainWindow = winchild;

            // Pins the window to the bottom-right of the work area with a 1% gap: right 1920,
            // width 400 gives Left 1516. Needs explicit Width and Height.
            winchild.Left = workingArea.Right - 1.01 * winchild.Width;
            winchild.Top = workingArea.Bottom - 1.01 * winchild.Height;
            winchild.Show();
            winchild.Focus();
            winchild.Activate();
            // The new window is shown before the splash closes, so a window stays open throughout.
            this.Close();
        }
        private void RunLogin()
        {
            LoginWindow winchild = new LoginWindow();

            Application.Current.MainWindow = winchild;
            winchild.Left = this.Left;
            winchild.Top = this.Top;
            winchild.Show();
            winchild.Focus();
            winchild.Activate();
            this.Close();
        }
        private async Task RunWindowLogin()
        {
            if (PremiumVersion)
            {
                RunLogin();
                return;
            }


            using (IFortifyAPI FortifyAPI = new FortifyAPI())
            {
                var guestResult = await FortifyAPI.GenerateGuestUserAsync();
                // If a call neither succeeds nor throws, no window opens and the splash stays
                // open.
                if (guestResult.IsFine)
                {

                    var result = await FortifyAPI.LoginAsync(guestResult.Content.email, guestResult.Content.password);
                    if (result.IsFine)
                    {
                        SecureSettingApp.SaveEmail(guestResult.Content.email);
                        SecureSettingApp.SavePassword(guestResult.Content.password);
                        SecureSettingApp.SaveToken(result.Content.access_token);
                        Properties.Settings.Default.user_id = result.Content.id;
                        Properties.Settings.Default.Save();
                        RunWindowApp();

                    }
                    if (result.HasException)
                    {
                        initEmptySecurity();
                        RunWindowApp();
                    }

                }
                if (guestResult.HasException)
                {
                    initEmptySecurity();
                    RunWindowApp();
                }
            }


        }

        /// <summary>
        /// Stores empty credentials and non-premium, so the next start goes to sign-in rather than
        /// the main app.
        /// </summary>
        private static void initEmptySecurity()
        {
            SecureSettingApp.SaveEmail("");
            SecureSettingApp.SavePassword("");
            SecureSettingApp.SaveToken("");
            SecureSettingApp.SaveIsPremium(false);
            IxraTra.Properties.Settings.Default.firstname = "";
            IxraTra.Properties.Settings.Default.lastname = "";
            IxraTra.Properties.Settings.Default.user_id = "0";
            IxraTra.Properties.Settings.Default.Save();
        }

    }
}
