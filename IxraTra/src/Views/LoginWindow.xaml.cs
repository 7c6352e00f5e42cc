using IxraTra.Util.Validation;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace IxraTra.Views
{
    /// <summary>
    /// Interaction logic for LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow : Window
    {
   
        public LoginWindow()
        {
            InitializeComponent();

            Closing += (s, e) =>
            {
                (DataContext as ViewModels.LoginViewModel)?.Dispose();
            };

            Email.Focus();

            // The binding uses an explicit trigger, so the email reaches the view model only when
            // the box loses focus.
            Email.LostFocus += (s, e) =>
            {
                Email.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            };

            RoutedEventHandler handlerPass = (s, e) =>
            {
                var result = new PasswordValidation().Validate(Password.Password, CultureInfo.CurrentCulture);
                if (result.IsValid)
                {
                    PasswordValidation.Text = null;
                }
                else
                {
                    PasswordValidation.Text = (string)result.ErrorContent;
                }
            };

            // Runs on focus too, so an empty box shows its message as soon as it is entered.
            Password.PasswordChanged += handlerPass;
            Password.GotFocus += handlerPass;



        }

        private async void Login_Click(object sender, RoutedEventArgs e)
        {
            Email.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            var result = await ((ViewModels.LoginViewModel)DataContext).LoginAsync(Password.Password);
            if (result.IsFine)
            {
                var splash = new SplashScreen(true);
                Application.Current.MainWindow = splash;
                splash.Show();
                Close();
            }
            else
            {
                MessageBox.Show(result.Content?.message ?? result.Exception?.Message, "Login", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
