using System.Threading.Tasks;
using Android.App;
using Talmetra.Mobile.OTHVAC.Droid.Services;
using Talmetra.Mobile.OTHVAC.Services;

[assembly: Xamarin.Forms.Dependency(typeof(AlertService_Droid))]

namespace Talmetra.Mobile.OTHVAC.Droid.Services
{
    /// <summary>
    /// Shows a dialog with the first button as the positive one, the second as the neutral one and
    /// cancel as the negative one, and answers the text of the button tapped.
    /// </summary>
    public class AlertService_Droid : IAlertService
    {
        public Task<string> Display(string title, string message, string firstButton, string secondButton, string cancel)
        {
            var result = new TaskCompletionSource<string>();

            new AlertDialog.Builder(Xamarin.Forms.Forms.Context)
                .SetTitle(title)
                .SetMessage(message)
                .SetPositiveButton(firstButton, (sender, e) => result.TrySetResult(firstButton))
                .SetNeutralButton(secondButton, (sender, e) => result.TrySetResult(secondButton))
                .SetNegativeButton(cancel, (sender, e) => result.TrySetResult(cancel))
                .Show();

            return result.Task;
        }
    }
}
