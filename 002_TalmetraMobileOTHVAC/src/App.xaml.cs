/*
 * Sets up the Xamarin.Forms application root and picks its first page. The constructor registers
 * four database services, subscribes to two MessagingCenter events that replace the root page, and
 * starts SetupMainPage. SetupMainPage shows a sign-in page if no stored auth record exists and the
 * main page if one does. OnStart awaits that same task, then copies the stored user into Constants
 * and the stored building, tenant and area picks into SharedContext.
 */
using System;
using System.CodeDom.Compiler;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Talmetra.Mobile.OTHVAC.Views.Public;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Views;
using System.Runtime.CompilerServices;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Data;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Views.Request;

namespace Talmetra.Mobile.OTHVAC
{
    public partial class App : Application
    {
        /// <summary>
        /// Publishing this message through MessagingCenter, from any sender, replaces the root with
        /// a fresh sign-in page inside a NavigationPage.
        /// </summary>
        public static string EVENT_LAUNCH_LOGIN_PAGE = "EVENT_LAUNCH_LOGIN_PAGE";

        public static string EVENT_LAUNCH_MAIN_PAGE = "EVENT_LAUNCH_MAIN_PAGE";

        /// <summary>
        /// Kept so OnStart awaits the same setup run instead of starting a second one.
        /// </summary>
        private Task _setupMainPage;

        public App()
        {
            Log.Listeners.Add(new DelegateLogListener((arg1, arg2) => { }));

            InitializeComponent();

            // These registrations come before SetupMainPage starts, since it resolves a data store
            // through DependencyService as soon as it runs.
            DependencyService.Register<UserDatabase>();
            DependencyService.Register<SelectedBuildingDatabase>();
            DependencyService.Register<SelectedTenantDatabase>();
            DependencyService.Register<SelectedAreaDatabase>();

            MessagingCenter.Subscribe<object>(this, EVENT_LAUNCH_LOGIN_PAGE, SetLoginPageAsRootPage);
            MessagingCenter.Subscribe<object>(this, EVENT_LAUNCH_MAIN_PAGE, SetMainPageAsRootPage);
            // Constructors cannot await, so the task is stored and may still be running after the
            // constructor returns.
            _setupMainPage = SetupMainPage();
        }

        private async Task SetupMainPage()
        {
           // The record with id 1 counts as the signed-in user; null means nobody is signed in.
           var user = await DependencyService.Get<IAsyncDataStore<AuthModel>>().GetItemAsync(1);
            if (user == null)
            {
                MainPage = new NavigationPage(new SigninPage());
            }
            else
            {
                MainPage = new MainPage();
            }
        }

        private void SetLoginPageAsRootPage(object sender)
        {
            MainPage = new NavigationPage(new SigninPage()); 
        }

        private void SetMainPageAsRootPage(object sender)
        {
            MainPage = new MainPage();
        }

        protected override async void OnStart()
        {
            // Any exception ends OnStart silently and skips the remaining lookups. For example, if
            // MainPage is not a MasterDetailPage, the as-cast yields null and the Detail
            // assignment throws.
            try
            {
                // Waits for SetupMainPage, so MainPage is set before its Detail is replaced.
                await _setupMainPage;
                var user = await DependencyService.Get<IAsyncDataStore<AuthModel>>().GetItemAsync(1);
                if (user != null)
                {
                    Constants.User = user;
                    Constants.Token = Constants.User.Token;
                    (MainPage as MasterDetailPage).Detail = new NavigationPage(new ListPage());
                }

                // Each picker store is also read at id 1; a null result leaves the SharedContext
                // value unchanged.
                var building = await DependencyService.Get<IAsyncDataStore<BuildingPickerModel>>().GetItemAsync(1);
                if (building != null)
                {
                    SharedContext.SelectedBuilding = building;
                }

                var tenant = await DependencyService.Get<IAsyncDataStore<TenantPickerModel>>().GetItemAsync(1);
                if (tenant != null)
                {
                    SharedContext.SelectedTenant = tenant;
                }

                var area = await DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>().GetItemAsync(1);
                if (area != null)
                {
                    SharedContext.SelectedArea = area;
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

    }
}
