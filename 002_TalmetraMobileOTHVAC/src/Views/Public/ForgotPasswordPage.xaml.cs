/*
 * Handles the password reset screen. The reset button passes the view model to
 * AuthService.ForgotPassword, then either confirms and pops the page or writes an error to the
 * view model. The view model is also the binding context, so IsBusy and ErrorMessage set here
 * reach the page's bindings. The support handlers open the dialer or an email composer and report
 * failures through ErrorMessage.
 */
using System;
using System.Collections.Generic;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Public
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : PageBase<ForgotPasswordViewModel>
    {
        public ForgotPasswordPage()
        {
            InitializeComponent();
            BindingContext = ViewModel;
        }
        
        private async void ForgotPassword_Clicked(object sender, EventArgs e)
        {
            try
            {
                ViewModel.IsBusy = true;
                // Clears any earlier error so a message from a previous attempt does not linger
                // during a retry.
                ViewModel.ErrorMessage = "";

                var success = await AuthService.ForgotPassword(ViewModel);

                if (success)
                {
                    await DisplayAlert("Success", "You should receive an email shortly with instructions to reset your password.", "OK");
                    // Runs only after the alert is dismissed, returning to the previous page.
                    await Navigation.PopAsync();
                }
                else
                {
                    ViewModel.ErrorMessage = "Reset was unsuccessful.  Please try again later.";
                }
            }
            catch (Exception)
            {
                // Exceptions from the alert or navigation also end up here, not just failures of
                // the reset call.
                ViewModel.ErrorMessage = "An error occurred, please try again later";
            }
            finally
            {
                // Runs on every path, so the busy state cannot stay set after an exception.
                ViewModel.IsBusy = false;
            }
        }
        
        private void SupportNumber_Clicked(object sender, EventArgs e)
        {
            try
            {
                // An unsupported device is silently ignored, while other failures show a message.
                PhoneDialer.Open(Constants.SupportNumber);
            }
            catch (FeatureNotSupportedException ex)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception ex)
            {
                // Other error has occurred.
                ViewModel.ErrorMessage = "Unable to launch dialer";
            }
        }

        private async void SupportEmail_Clicked(object sender, EventArgs e)
        {
            await SendEmail("Mobile Support Request", new List<string> {Constants.SupportEmail});
        }
        
        /// <summary>
        /// Follows the dialer's pattern: an unsupported device is silently ignored, while other
        /// failures set ErrorMessage.
        /// </summary>
        private async System.Threading.Tasks.Task SendEmail(string subject, List<string> recipients)
        {
            try
            {
                var message = new EmailMessage {Subject = subject, To = recipients};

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
