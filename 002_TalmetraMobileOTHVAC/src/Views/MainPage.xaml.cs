/*
 * Hosts the app's navigation drawer and swaps the detail area when a menu item is chosen. The
 * drawer opens as a popover and closes when any object publishes the close-drawer message.
 * NavigateFromMenu builds each menu item's navigation page on first use, caches it and reuses it
 * afterwards. For the create item it picks a prefilled form when the user context holds exactly
 * one building, tenant and lease area.
 */
using System;

using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Views.Request;
using Talmetra.Mobile.OTHVAC.Views.Public;
using Talmetra.Mobile.OTHVAC.Core;
using Xamarin.Forms;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Talmetra.Mobile.OTHVAC.Views
{
    [DesignTimeVisible(true)]
    public partial class MainPage : MasterDetailPage
    {
        public static string EVENT_CLOSE_NAVIGATION_DRAWER = "EVENT_CLOSE_NAVIGATION_DRAWER";

        /// <summary>
        /// Cache keyed by the menu item's integer value. A page built once keeps its navigation
        /// stack when the user comes back to that item.
        /// </summary>
        Dictionary<int, NavigationPage> MenuPages = new Dictionary<int, NavigationPage>();

        public MainPage()
        {
            InitializeComponent();

            MasterBehavior = MasterBehavior.Popover;

            // Subscribes with sender type Object, so a message published with any sender under
            // this name hides the drawer.
            MessagingCenter.Subscribe<Object>(this, EVENT_CLOSE_NAVIGATION_DRAWER, SetIsPresent);
        }

        private void SetIsPresent(object sender)
        {
            this.IsPresented = false;
        }

        public async Task NavigateFromMenu(MenuItemType id)
        {
            if (!MenuPages.ContainsKey((int)id))
            {
                switch (id)
                {
                    case MenuItemType.ScheduledRequestList:
                        MenuPages.Add((int)id, new NavigationPage(new ListPage()));
                        break;
                    case MenuItemType.CreateScheduledRequest:
                        // Default to provisioned context, attempt to restrict entry to single provisioned value
                        if (Constants.User.Context?.Buildings?.Count == 1 && Constants.User.Context?.Tenants?.Count == 1 && Constants.User.Context?.LeaseAreas?.Count == 1)
                        {
                            // Single() cannot throw here because the guard above proved each
                            // collection has exactly one entry.
                            var buildingPicker = new BuildingPickerModel
                            {
                                Id = Constants.User.Context.Buildings.Single().Id,
                                Name = Constants.User.Context.Buildings.Single().Name,
                            };

                            var tenantPicker = new TenantPickerModel
                            {
                                Id = Constants.User.Context.Tenants.Single().Id,
                                Name = Constants.User.Context.Tenants.Single().Name,
                            };

                            var leaseAreaPicker = new LeaseAreaPickerModel
                            {
                                Id = Constants.User.Context.LeaseAreas.Single().Id,
                                Name = Constants.User.Context.LeaseAreas.Single().Name,
                            };
                            
                            MenuPages.Add((int)id, new NavigationPage(new CreateDetailsPage(buildingPicker, tenantPicker, leaseAreaPicker)));
                        } else
                        {
                            MenuPages.Add((int)id, new NavigationPage(new CreatePage()));
                        }
                        break;
                    case MenuItemType.Support:
                        MenuPages.Add((int)id, new NavigationPage(new SupportPage()));
                        break;
                    case MenuItemType.Signout:
                        MenuPages.Add((int)id, new NavigationPage(new SignoutPage()));
                        break;
                }
            }

            // An id with no case in the switch is never added, so this lookup throws
            // KeyNotFoundException.
            var newPage = MenuPages[(int)id];

            // Choosing the item already shown leaves Detail and IsPresented unchanged.
            if (newPage != null && Detail != newPage)
            {
                Detail = newPage;

                // Only on Android, the drawer waits 100 ms after the detail swap before closing.
                if (Device.RuntimePlatform == Device.Android)
                    await Task.Delay(100);

                IsPresented = false;
            }
        }

    }
}
