using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using IxraTra.Services.DTOs.Authentication;
using IxraTra.Services.DTOs.Feedback;
using IxraTra.Services.DTOs.Shared;
using IxraTra.Services.helper;
using IxraTra.Util.Security;
using Newtonsoft.Json;

namespace IxraTra.Services
{
    /// <summary>
    /// The account web API at the api_url setting. The saved token goes as a Bearer header.
    /// </summary>
    public sealed class FortifyAPI : IFortifyAPI
    {
        private readonly HttpClient client = new HttpClient
        {
            BaseAddress = new Uri(Properties.Settings.Default.api_url)
        };

        public Task<OperationResult<GuestUser>> GenerateGuestUserAsync()
            => SendAsync<GuestUser>(HttpMethod.Post, "guest", null);

        public Task<OperationResult<LoginDto>> LoginAsync(string email, string password)
            => SendAsync<LoginDto>(HttpMethod.Post, "login", new { email, password });

        public Task<OperationResult<ApplicationDataDto>> ApplicationDataAsync()
            => SendAsync<ApplicationDataDto>(HttpMethod.Get, "application-data", null);

        public Task<OperationResult<FeedbackDto>> FeedbackAsync(string name, string email, string content)
            => SendAsync<FeedbackDto>(HttpMethod.Post, "feedback", new { name, email, content });

        public Task<OperationResult<LogoutDto>> LogoutAsync()
            => SendAsync<LogoutDto>(HttpMethod.Post, "logout", null);

        public Task<OperationResult<ErrorMessageDto>> ChangePasswordAsync(string password, string new_password, string confirmation_password)
            => SendAsync<ErrorMessageDto>(HttpMethod.Post, "change-password", new { password, new_password, confirmation_password });

        public Task<OperationResult<ErrorMessageContainterDto>> DeleteAsync(string password)
            => SendAsync<ErrorMessageContainterDto>(HttpMethod.Post, "delete", new { password });

        private async Task<OperationResult<T>> SendAsync<T>(HttpMethod method, string path, object body)
        {
            var result = new OperationResult<T>();
            try
            {
                using (var request = new HttpRequestMessage(method, path))
                {
                    var token = SecureSettingApp.GetToken();
                    if (!string.IsNullOrEmpty(token))
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    if (body != null)
                        request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                    using (var response = await client.SendAsync(request))
                    {
                        result.HttpStatus = response.StatusCode;
                        result.IsFine = response.IsSuccessStatusCode;
                        result.Content = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                result.Exception = ex;
                result.IsHttpException = true;
            }
            catch (Exception ex)
            {
                result.Exception = ex;
            }
            return result;
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
