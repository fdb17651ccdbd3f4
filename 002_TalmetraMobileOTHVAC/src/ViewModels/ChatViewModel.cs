/*
 * Declares a view model with no members of its own beyond what BaseViewModel provides.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Services;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class ChatViewModel : BaseViewModel
    {
        public ChatViewModel()
        {
        }
    }
}
