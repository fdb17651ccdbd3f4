/*
 * Signs the user out as soon as the page is built. The constructor starts Logout without awaiting
 * it; Logout removes the stored auth record, clears the shared user and token, calls the
 * support-tool logout, and then replaces the main page with a sign-in page.
 */
using System;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Public
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignoutPage : PageBase<LoginViewModel>
    {
        public SignoutPage()
        {
            InitializeComponent();
            Logout();
        }

        private async void Logout()
        {
            try
            {
                var store = DependencyService.Get<IAsyncDataStore<Models.AuthModel>>();
                // The auth record is looked up under the fixed key 1. When none is found nothing
                // is cleared, but the sign-in page is still shown.
                var model = await store.GetItemAsync(1);

                if (model != null)
                {
                    await store.DeleteItemAsync(model);
                    Constants.User = null;
                    Constants.Token = null;
                    DependencyService.Get<DependencyInterfaces.ISupportToolDependency>().LogoutIntercom();
                }

                Application.Current.MainPage = new NavigationPage(new SigninPage());
                store = null;
            }
            catch (Exception)
            {
            }
        }
    }
}
