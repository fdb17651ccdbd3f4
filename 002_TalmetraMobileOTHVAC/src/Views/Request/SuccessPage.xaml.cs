/*
 * Confirmation page whose buttons replace the master-detail view's detail with a fresh list or
 * create page.
 */
using System;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Request
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessPage : PageBase<RequestFilterViewModel>
    {
        public SuccessPage()
        {
            InitializeComponent();

            // XAML bindings resolve against the view model supplied by the base page.
            BindingContext = ViewModel;
            // Hides the enclosing NavigationPage's bar for this page only.
            SetValue(NavigationPage.HasNavigationBarProperty, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        void AddtoCalendar_Clicked(System.Object sender, System.EventArgs e)
        {
        }

        void ViewRequests_Clicked(System.Object sender, System.EventArgs e)
        {
            // Wrapping in a new NavigationPage starts a fresh stack, so back cannot return here.
            MasterPage.Detail = new NavigationPage(new ListPage());
        }

        void NewRequest_Clicked(System.Object sender, System.EventArgs e)
        {
            MasterPage.Detail = new NavigationPage(new CreatePage());
        }
    }
}
