/*
 * Shows the list of scheduled requests, bound to its RequestListViewModel, and routes the page's
 * buttons to creating, filtering, live help and cancelling. Creating a request skips the selection
 * page when the user context holds exactly one building, one tenant and one lease area. Cancelling
 * first asks through an action sheet, then asks again, and passes a scope string to the view
 * model's CancelRequest. The lockAlert field keeps a second confirmation from opening while one is
 * still awaited.
 */
using Xamarin.Forms;
using System;
using System.Linq;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Talmetra.Mobile.OTHVAC.Views.Request.Modal;
using Talmetra.Mobile.OTHVAC.DependencyInterfaces;

namespace Talmetra.Mobile.OTHVAC.Views.Request
{
    public partial class ListPage : PageBase<RequestListViewModel>
    {
        /// <summary>
        /// True while a cancel confirmation is awaited; taps on another item's menu during that
        /// time do nothing.
        /// </summary>
        private bool lockAlert = false;

        public ListPage()
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against the ViewModel
            // supplied by PageBase.
            BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, including when the user comes back from a page pushed from
            // here.
            ViewModel.IsInitializing = true;
        }

        void AddItem_Clicked(object sender, EventArgs e)
        {
            // Check if there is only 1 of each type of address
            if (Constants.User.Context?.Buildings?.Count == 1
                && Constants.User.Context?.Tenants?.Count == 1
                && Constants.User.Context?.LeaseAreas?.Count == 1)
            {
                // Single() cannot fail here because each count was checked to be 1; a null context
                // or collection makes the comparison false and takes the CreatePage branch
                // instead.
                BuildingPickerModel building = new BuildingPickerModel()
                {
                    Id = Constants.User.Context.Buildings.Single().Id, 
                    Name = Constants.User.Context.Buildings.Single().Name
                };

                TenantPickerModel tenant = new TenantPickerModel()
                {
                    Id = Constants.User.Context.Tenants.Single().Id,
                    Name = Constants.User.Context.Tenants.Single().Name
                };

                LeaseAreaPickerModel leaseArea = new LeaseAreaPickerModel()
                {
                    Id = Constants.User.Context.LeaseAreas.Single().Id,
                    Name = Constants.User.Context.LeaseAreas.Single().Name
                };

                Navigation.PushAsync(new CreateDetailsPage(building, tenant, leaseArea));
            } else { 
                Navigation.PushAsync(new CreatePage());
            }
        }

        void FilterButton_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new FilterModal());
        }

        void EditButton_Invoked(object sender, EventArgs e)
        {
            throw new NotImplementedException("Editing Scheduled Requests is not currently implemented");
        }

        private void LiveHelp_Clicked (object sender, EventArgs e)
        {
            DependencyService.Get<ISupportToolDependency>().OpenLiveChatScreen();
        }

        async void OptionMenu_Clicked (object sender, EventArgs e)
        {
            // The sender must be an ImageButton whose CommandParameter is a
            // ScheduledRequestViewModel; any other sender leaves a null and throws when Model is
            // read.
            ScheduledRequestInstanceModel model = ((sender as ImageButton).CommandParameter as ScheduledRequestViewModel).Model;
            // The returned button text is compared as a literal, so dismissing the sheet or
            // pressing Cancel does nothing.
            var result = await DisplayActionSheet("Choose the operation you want to perform", "Cancel", null, "Cancel Request");
            if (result == "Cancel Request")
            {
                IAlertService alertService = DependencyService.Get<IAlertService>();
                if (model.ScheduledRequestType == ScheduledRequestType.RecurringActivation)
                {
                    if (!lockAlert)
                    {
                        lockAlert = true;
                        // The alert service returns the text of the pressed button, so the checks
                        // below must match these labels exactly.
                        var response = await alertService.Display("Cancel Request", "This request is one occurrence of a recurring request schedule. Are you trying to cancel just a single occurrence, or the entire series?", "Single Occurrence", "Entire Series", "Cancel");
                        if (response != "Cancel")
                        {
                            if (response.Equals("Single Occurrence"))
                            {
                                ViewModel.CancelRequest(model, "Single Occurrence");
                                Console.WriteLine("Single occurrence" + response);
                            }
                            else if (response.Equals("Entire Series"))
                            {
                                Console.WriteLine("Entire Series");
                                ViewModel.CancelRequest(model, "Entire Series");
                            }
                        }
                        lockAlert = false;
                    }
                }
                else
                {
                    if (!lockAlert)
                    {
                        lockAlert = true;
                        var yesNo = await DisplayAlert("Are you sure?", "You are about to cancel the OTHVAC Request. This action cannot be undone.", "Yes", "No");
                        if (yesNo)
                        {
                            // Other request types are cancelled with the "Entire Series" scope,
                            // the same string as the series option above.
                            ViewModel.CancelRequest(model, "Entire Series");
                        }
                        lockAlert = false;
                    }
                }
            }
        }
    }
}
