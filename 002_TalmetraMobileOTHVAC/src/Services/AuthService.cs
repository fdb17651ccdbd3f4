/*
 * Talks to the auth endpoints under Constants.APIBaseURL with JSON POSTs built by Post. Login
 * checks the HTTP status, then the service's own Success flag and data. Only then does it record
 * the user and token and save the user through the IAsyncDataStore dependency. ForgotPassword
 * reports just the HTTP status.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.Services
{
    /// <summary>
    /// Sign-in and password reset. A successful sign-in sets Constants.User and Constants.Token and
    /// stores the user under key 1, where the App's start looks for it.
    /// </summary>
    public static class AuthService
    {
        public static async Task<bool> Login(LoginViewModel model)
        {
            // The anonymous object serialises with its property names, as
            // {"Email":"...","Password":"..."}.
            var response = await Post("/auth/login", new { model.Email, model.Password });
            if (!response.IsSuccessStatusCode)
            {
                return false;
            }

            var serviceResponse = JsonConvert.DeserializeObject<ServiceResponse<AuthModel>>(await response.Content.ReadAsStringAsync());
            if (!serviceResponse.Success || serviceResponse.Data == null)
            {
                return false;
            }

            // The constants are set before the save, so a failure in SaveItemAsync leaves the
            // session set in memory but not stored.
            Constants.User = serviceResponse.Data;
            Constants.Token = serviceResponse.Data.Token;
            await DependencyService.Get<IAsyncDataStore<AuthModel>>().SaveItemAsync(serviceResponse.Data);
            return true;
        }

        public static async Task<bool> ForgotPassword(ForgotPasswordViewModel model)
        {
            var response = await Post("/auth/forgot-password", new { model.Email });
            return response.IsSuccessStatusCode;
        }

        private static Task<HttpResponseMessage> Post(string path, object body)
        {
            // A new HttpClient is created per request, and no Authorization header is set.
            var httpClient = new HttpClient();
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return httpClient.PostAsync(new Uri(Constants.APIBaseURL + path), content);
        }
    }
}
