using System;
using System.Threading.Tasks;
using IxraTra.Services;
using IxraTra.Services.DTOs.Authentication;
using IxraTra.Services.helper;
using IxraTra.Util.Security;
using IxraTra.ViewModels.Base;

namespace IxraTra.ViewModels
{
    public class LoginViewModel : BaseViewModel, IDisposable
    {
        private readonly IFortifyAPI FortifyAPI = new FortifyAPI();

        private string _Email;
        public string Email
        {
            get { return _Email; }
            set { SetProperty(ref _Email, value); }
        }

        /// <summary>
        /// Signs in; on success saves the account as the splash screen's guest sign-in does.
        /// </summary>
        public async Task<OperationResult<LoginDto>> LoginAsync(string password)
        {
            var result = await FortifyAPI.LoginAsync(Email, password);
            if (result.IsFine)
            {
                SecureSettingApp.SaveEmail(Email);
                SecureSettingApp.SavePassword(password);
                SecureSettingApp.SaveToken(result.Content.access_token);
                SecureSettingApp.SaveIsPremium(result.Content.is_premium);
                Properties.Settings.Default.user_id = result.Content.id;
                Properties.Settings.Default.firstname = result.Content.firstname;
                Properties.Settings.Default.lastname = result.Content.lastname;
                Properties.Settings.Default.Save();
            }
            return result;
        }

        public void Dispose()
        {
            FortifyAPI.Dispose();
        }
    }
}
