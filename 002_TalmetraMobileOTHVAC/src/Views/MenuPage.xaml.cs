/*
 * Runs the navigation drawer's menu page. It shows the signed-in user's name and turns menu
 * selections into navigation on the app's main page. The support item instead closes the drawer
 * and opens a live chat screen. The view model is the binding context, and its names are refreshed
 * from the shared user each time the page appears.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Talmetra.Mobile.OTHVAC.Core;
using Xamarin.Essentials;
using Talmetra.Mobile.OTHVAC.DependencyInterfaces;

namespace Talmetra.Mobile.OTHVAC.Views
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : PageBase<MenuViewModel>
    {
        /// <summary>
        /// This is null when the application's main page is not a MainPage, and then selections are
        /// ignored.
        /// </summary>
        MainPage RootPage => Application.Current.MainPage as MainPage;

        public MenuPage() : base()
        {
            InitializeComponent();
            this.BindingContext = this.ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Names are copied only when a first name exists, so with no user the earlier values
            // stay.
            if (Constants.User?.FirstName != null)
            {
                ViewModel.FirstName = Constants.User?.FirstName;
                ViewModel.LastName = Constants.User?.LastName;
                ViewModel.UserName = Constants.User?.Username;
            }
        }

        async void Menu_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null item comes through when the selection is cleared, so nothing is navigated.
            if (e.SelectedItem == null || RootPage == null) return;

            try
            {
                if (ViewModel.SelectedItem.Id == MenuItemType.Support) {

                    MessagingCenter.Send<object>(this, MainPage.EVENT_CLOSE_NAVIGATION_DRAWER);
                    MessagingCenter.Send<object>(this, MenuViewModel.EVENT_RESET_MENU_OPTION);
                    // The short pause lets the drawer close and the menu reset before the chat
                    // screen opens.
                    await System.Threading.Tasks.Task.Delay(200);

                    DependencyService.Get<ISupportToolDependency>().OpenLiveChatScreen();

                    return;
                }
            }
            catch (Exception)
            {
            }

            // If the support branch throws, control falls through to here and navigates by the
            // selected item's id.
            await this.RootPage.NavigateFromMenu (ViewModel.SelectedItem.Id);

        }
    }
}
