/*
 * Builds a compiled-XAML support page whose bindings resolve against the ChatViewModel exposed by
 * its base page.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : PageBase<ChatViewModel>
    {
        public SupportPage()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the child elements built from the XAML inherit
            // this binding context.
            BindingContext = ViewModel;
        }
    }
}
