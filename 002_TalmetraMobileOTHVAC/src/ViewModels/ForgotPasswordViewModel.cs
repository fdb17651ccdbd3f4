/*
 * Holds the email entered for a password reset and sets the screen's title, subtitle and an empty
 * error message.
 */
namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class ForgotPasswordViewModel : BaseViewModel
    {

        public string Email { get; set; }
        public ForgotPasswordViewModel()
        {
            Title = "Forgot Password?";
            SubTitle = "Password Reset link will be sent to the below Email";
            ErrorMessage = string.Empty;
        }
    }

}
