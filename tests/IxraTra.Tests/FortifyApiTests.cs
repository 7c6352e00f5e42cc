using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using IxraTra.Services;
using IxraTra.Services.helper;
using IxraTra.Util.Extensions;
using IxraTra.Util.Security;
using Xunit;

namespace IxraTra.Tests
{
    /// <summary>
    /// Starts the account API stand-in on the app's api_url.
    /// </summary>
    public sealed class ApiFixture : IDisposable
    {
        private readonly Process server = ServiceFixture.Start("mono",
            ServiceFixture.Stubs("FortifyApiServer", "bin", "Debug", "net48", "FortifyApiServer.exe"), "listening");

        public void Dispose() => ServiceFixture.Stop(server);
    }

    public class FortifyApiTests : IClassFixture<ApiFixture>, IDisposable
    {
        private readonly IFortifyAPI api = new FortifyAPI();

        /// <summary>
        /// Signs in a new guest as SplashScreen does and returns its password.
        /// </summary>
        private async Task<string> SignInGuest()
        {
            var guest = await api.GenerateGuestUserAsync();
            Assert.True(guest.IsFine);
            var login = await api.LoginAsync(guest.Content.email, guest.Content.password);
            Assert.True(login.IsFine);
            Assert.False(login.Content.is_premium);
            SecureSettingApp.SaveToken(login.Content.access_token);
            return guest.Content.password;
        }

        [Fact]
        public async Task Login_AcceptsTheGuestAndRefusesAWrongPassword()
        {
            var guest = await api.GenerateGuestUserAsync();
            var login = await api.LoginAsync(guest.Content.email, guest.Content.password);
            Assert.True(login.IsFine);
            Assert.False(string.IsNullOrEmpty(login.Content.access_token));

            var refused = await api.LoginAsync(guest.Content.email, "wrong");
            Assert.False(refused.IsFine);
            Assert.Equal(HttpStatusCode.Unauthorized, refused.HttpStatus);
            Assert.False(string.IsNullOrEmpty(refused.Content.message));
        }

        [Fact]
        public async Task SignedInCalls_UseTheSavedTokenUntilLogout()
        {
            var password = await SignInGuest();

            var data = await api.ApplicationDataAsync();
            Assert.True(data.IsFine);
            Assert.NotEmpty(data.Content.servers);

            var change = await api.ChangePasswordAsync(password, "new-password", "other-password");
            Assert.Equal((HttpStatusCode)422, change.HttpStatus);
            Assert.False(string.IsNullOrEmpty(change.Content.message));

            Assert.True((await api.LogoutAsync()).IsFine);
            var after = await api.ApplicationDataAsync();
            Assert.Equal(HttpStatusCode.Unauthorized, after.HttpStatus);
            Assert.False(after.IsAuth);
        }

        [Fact]
        public async Task Delete_NeedsThePasswordAndEndsTheAccount()
        {
            var password = await SignInGuest();

            var refused = await api.DeleteAsync("wrong");
            Assert.Equal((HttpStatusCode)422, refused.HttpStatus);
            Assert.NotEmpty(refused.Content.errors);

            Assert.True((await api.DeleteAsync(password)).IsFine);
            Assert.Equal(HttpStatusCode.Unauthorized, (await api.ApplicationDataAsync()).HttpStatus);
        }

        [Fact]
        public async Task Feedback_RejectsAnEmptyField()
        {
            var result = await api.FeedbackAsync("Name", "", "It works.");
            Assert.False(result.IsFine);
            Assert.Equal((HttpStatusCode)422, result.HttpStatus);
        }

        public void Dispose() => api.Dispose();
    }

    public class AppRulesTests
    {
        [Theory]
        [InlineData(HttpStatusCode.OK, true)]
        [InlineData(HttpStatusCode.Unauthorized, false)]
        [InlineData(HttpStatusCode.Forbidden, false)]
        public void OperationResult_IsAuthOnlyWithout401And403(HttpStatusCode status, bool isAuth)
        {
            var result = new OperationResult<object> { HttpStatus = status };
            Assert.Equal(isAuth, result.IsAuth);
            Assert.Equal(!isAuth, result.Is403_401);
        }

        [Fact]
        public void SecureSettingApp_SavesAndReadsBackThePremiumFlagTheSplashRoutesBy()
        {
            SecureSettingApp.SaveEmail("user@example.com");
            SecureSettingApp.SaveToken("token-1");
            SecureSettingApp.SaveIsPremium(true);
            Assert.True(SecureSettingApp.IsSecureExist());
            Assert.Equal("token-1", SecureSettingApp.GetToken());
            Assert.True(SecureSettingApp.GetIsPremium().ParseToBoolean());

            SecureSettingApp.SaveIsPremium(false);
            SecureSettingApp.SaveToken("");
            Assert.False(SecureSettingApp.GetIsPremium().ParseToBoolean());
            Assert.False(SecureSettingApp.IsSecureExist());
        }
    }
}
