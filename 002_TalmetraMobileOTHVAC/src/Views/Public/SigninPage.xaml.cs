/*
 * Code-behind for a sign-in screen. The login button awaits AuthService.Login with the page's view
 * model. On success it registers the user with a support tool, sends the launch-main-page message
 * and sets MasterPage.Detail to a request list. Five quick taps on the environment control open a
 * popup whose chosen item sets Constants.SelectedEnvironment. Other handlers open the
 * forgot-password page, the phone dialer and the email composer, reporting failures through
 * ViewModel.ErrorMessage.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.DependencyInterfaces;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Public
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SigninPage : PageBase<ViewModels.LoginViewModel>
    {
        /// <summary>
        /// Counts taps on the environment control. The timer's Elapsed handler clears it 3000 ms
        /// after the timer starts.
        /// </summary>
        private int _tapCounter = 0;
        private Timer _tapTimer = new Timer(3000);

        private MainPage RootPage => Application.Current.MainPage as MainPage;

        public SigninPage()
        {
            InitializeComponent();

            // Makes the view model the binding source for the page.
            this.BindingContext = this.ViewModel;
            _tapTimer.Elapsed += tapTimer_Elapsed;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.SetValue(NavigationPage.HasNavigationBarProperty, false);
        }

        private async void Login_Clicked(object sender, EventArgs e)
        {
            // IsBusy is set before the await and cleared in finally, so it resets after success,
            // failure or an exception. Clearing ErrorMessage removes any message left by an
            // earlier attempt.
            ViewModel.IsBusy = true;
            ViewModel.ErrorMessage = "";
            try
            {
                var success = await AuthService.Login(ViewModel);
                if (success)
                {
                    // Failure of the support-tool registration is swallowed, so it cannot stop the
                    // move into the app. The registration reads the user details from
                    // Constants.User.
                    try { DependencyService.Get<ISupportToolDependency>().RegisterUser(Constants.User.UserGuid.ToString(), $"{Constants.User.FirstName} {Constants.User.LastName}", Constants.User.Email); } catch (Exception) { }
                    MessagingCenter.Send<object>(this, App.EVENT_LAUNCH_MAIN_PAGE);
                    // Replaces the detail with a new navigation stack rooted at the request list.
                    MasterPage.Detail = new NavigationPage(new Request.ListPage());
                }
                else
                    ViewModel.ErrorMessage = "Login was unsuccessful.  Please check your username and/or password.";
            }
            catch (Exception)
            {
                ViewModel.ErrorMessage = "An error occurred, please try again later";
            }
            finally { ViewModel.IsBusy = false; }
        }

        private void Environment_Clicked(object sender, EventArgs e)
        {
            _tapCounter++;
            _tapTimer.Start();
            // For example, the fifth tap before Elapsed fires brings the count to 5. The count is
            // then reset, the timer stopped and the popup shown. If Elapsed fires first, counting
            // starts again from zero.
            if (_tapCounter >= 5)
            {
                _tapCounter = 0;
                _tapTimer.Stop();

                this.popupLoadingView.IsVisible = true;
            }
        }

        private void tapTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a timer thread, not the UI thread.
            _tapCounter = 0;
            _tapTimer.Stop();
        }

        private void CloseDialog_Clicked(object sender, EventArgs e)
        {
            // The selected item's Id is cast to EnvironmentType. The popup is hidden after the
            // environment is stored.
            Constants.SelectedEnvironment = (EnvironmentType)(this.lstEnvironments.SelectedItem as CommonModel).Id;
            this.popupLoadingView.IsVisible = false;
        }

        private async void ForgotPassword_Clicked(object sender, EventArgs e)
        {
            try
            {
                await Navigation.PushAsync(new ForgotPasswordPage());
            }
            catch (Exception)
            {
                ViewModel.ErrorMessage = "Unexpected error";
            }
        }

        private void SupportNumber_Clicked(object sender, EventArgs e)
        {
            try
            {
                PhoneDialer.Open(Constants.SupportNumber);
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
                ViewModel.ErrorMessage = "Unable to launch dialer";
            }
        }


        private async void SupportEmail_Clicked(object sender, EventArgs e)
        {
            await SendEmail("Mobile Support Request", new List<string>() { Constants.SupportEmail });
        }

        async Task SendEmail(string subject, List<string> recipients)
        {
            try
            {
                var message = new EmailMessage
                {
                    Subject = subject,
                    To = recipients
                };
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException fbsEx)
            {
                // Email is not supported on this device
            }
            catch (Exception ex)
            {
                // Some other exception occurred
                ViewModel.ErrorMessage = "Unable to launch email";
            }
        }
    }
}
