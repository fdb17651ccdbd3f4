using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Talmetra.Mobile.OTHVAC.Data;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using TalmetraApi;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.Tests.Support
{
    /// <summary>
    /// Starts the API stand-in (stubs/TalmetraApi) once in the test process, on a free port of
    /// 127.0.0.1 with a temp copy of its data, and points the app at it with TALMETRA_API_URL.
    /// It also starts Xamarin.Forms (stubs/Android) and registers the app's user store, where a
    /// sign-in saves the user.
    /// </summary>
    public static class ApiServer
    {
        static readonly object Gate = new object();
        static WebApplication _app;

        public static string Url { get; private set; }

        public static void EnsureStarted()
        {
            lock (Gate)
            {
                if (_app == null)
                {
                    var data = Path.Combine(Path.GetTempPath(), "talmetra-api-" + Guid.NewGuid().ToString("N") + ".json");
                    File.Copy(Path.Combine(AppContext.BaseDirectory, "data.json"), data);
                    _app = TalmetraApiHost.Create(new[] { "--urls", "http://127.0.0.1:0", "--DataFile", data });
                    _app.StartAsync().GetAwaiter().GetResult();
                    Url = _app.Urls.First();
                    if (!Forms.IsInitialized)
                        Forms.Init(new Android.App.Activity(), null);
                    DependencyService.Register<UserDatabase>();
                }
                Environment.SetEnvironmentVariable("TALMETRA_API_URL", Url);
            }
        }

        /// <summary>Signs in through the app's AuthService, as the sign-in page does.</summary>
        public static async Task SignIn(string email, string password)
        {
            EnsureStarted();
            if (!await AuthService.Login(new LoginViewModel { Email = email, Password = password }))
                throw new InvalidOperationException("Sign-in failed for " + email);
        }
    }
}
