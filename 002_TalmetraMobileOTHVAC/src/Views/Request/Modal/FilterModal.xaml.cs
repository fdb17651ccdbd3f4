/*
 * Edits a request filter view model that is shared through SharedContext. On construction the page
 * reuses any filter applied earlier. Each time it appears, it copies the shared building, tenant
 * and area selections into the view model and fills any missing selection with an "All" entry. The
 * tap handlers push picker pages in Filter mode. Apply stores the view model as the shared filter,
 * and Cancel clears it; both then pop the detail navigation stack.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Request.Modal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterModal : PageBase<RequestFilterViewModel>
    {
        public FilterModal()
        {
            InitializeComponent();

            // Reusing the stored instance keeps earlier choices; otherwise the page keeps the
            // ViewModel it already has.
            if (SharedContext.RequestFilter != null)
                ViewModel = SharedContext.RequestFilter;

            this.BindingContext = ViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ViewModel.IsInitializing = true;

            ViewModel.SelectedBuilding = SharedContext.FilteredBuilding;
            ViewModel.SelectedTenant = SharedContext.FilteredTenant;
            ViewModel.SelectedArea = SharedContext.FilteredArea;

            // This runs on every appearance, including when a pushed picker page is popped back to
            // this one.
            InitDynamicPickers();
        }

        private void SelectBuilding_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new SelectBuildingModal(PickerModeType.Filter));
        }

        private void SelectTenant_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new SelectTenantModal(PickerModeType.Filter));
        }

        private void SelectArea_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new SelectAreaModal(PickerModeType.Filter));
        }

        private void ApplyButton_Clicked(object sender, EventArgs e)
        {
            // The same instance is stored, so later edits made on this page also change the shared
            // filter.
            SharedContext.RequestFilter = this.ViewModel;

            MasterPage.Detail.Navigation.PopAsync();
        }

        private void CancelButton_Clicked(object sender, EventArgs e)
        {
            // Cancel drops the whole filter but leaves the Filtered* selections in SharedContext
            // as they are.
            SharedContext.RequestFilter = null;

            MasterPage.Detail.Navigation.PopAsync();
        }

        private void InitDynamicPickers()
        {
            if (SharedContext.FilteredBuilding == null)
            {
                // The placeholder is written back into SharedContext. SelectedBuilding was already
                // copied as null on this pass, so only the displayed name shows "All" until the
                // next appearance.
                SharedContext.FilteredBuilding = new Models.BuildingPickerModel
                {
                    Id = 0,
                    Name = "All"
                };
            }

            ViewModel.SelectedBuildingName = SharedContext.FilteredBuilding.Name;

            if (SharedContext.FilteredTenant == null)
            {
                SharedContext.FilteredTenant = new Models.TenantPickerModel
                {
                    Id = 0,
                    Name = "All"
                };
            }

            ViewModel.SelectedTenantName = SharedContext.FilteredTenant.Name;

            if (SharedContext.FilteredArea == null)
            {
                SharedContext.FilteredArea = new Models.LeaseAreaPickerModel
                {
                    Id = 0,
                    Name = "All"
                };
            }

            ViewModel.SelectedLeaseAreaName = SharedContext.FilteredArea.Name;
        }
    }
}
