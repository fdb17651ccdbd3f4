/*
 * Page for starting a new request: the user picks a building, tenant and area, then continues to a
 * details page. Each picker is pushed as a modal in create-request mode, and every time this page
 * shows again, OnAppearing copies the current selections from SharedContext into the view model.
 * The submit button is enabled only when all three selections are present.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Views.Request.Modal;
using Xamarin.Forms.Internals;

namespace Talmetra.Mobile.OTHVAC.Views.Request
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CreatePage : PageBase<ViewModels.CreateRequestViewModel>
	{
		public CreatePage ()
		{
			InitializeComponent ();
            BindingContext = ViewModel;
		}

        /// <summary>
        /// This runs again when a pushed picker is popped, so a choice made there appears here and
        /// the button state is rechecked.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            ViewModel.IsInitializing = true;
            btnSubmit.IsEnabled = false;

            ViewModel.SelectedBuilding = SharedContext.SelectedBuilding;
            ViewModel.SelectedTenant = SharedContext.SelectedTenant;
            ViewModel.SelectedArea = SharedContext.SelectedArea;

            // If any one of the three is null, the user cannot continue.
            if ((ViewModel.SelectedBuilding != null) && (ViewModel.SelectedTenant != null) &&
                (ViewModel.SelectedArea != null))
            {
                btnSubmit.IsEnabled = true;
            }
            else
            {
                btnSubmit.IsEnabled = false;
            }
        }


        #region EVENTS

        void SelectBuilding_Tapped(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SelectBuildingModal(PickerModeType.CreateRequest));
        }

        void SelectTenant_Tapped(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SelectTenantModal(PickerModeType.CreateRequest));
        }

        void SelectArea_Tapped(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SelectAreaModal(PickerModeType.CreateRequest));
        }


        void btnSubmit_Clicked(object sender, System.EventArgs e)
        {
            // Reads SharedContext directly; these match the view model values copied in
            // OnAppearing.
            Navigation.PushAsync(new CreateDetailsPage(SharedContext.SelectedBuilding, SharedContext.SelectedTenant,
                                                       SharedContext.SelectedArea));
        }

        #endregion
    }
}
