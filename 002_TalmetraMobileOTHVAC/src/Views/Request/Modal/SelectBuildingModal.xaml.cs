/*
 * Lets the user filter a building list, tap one to select it and apply the choice according to the
 * mode given at construction. In create-request mode, applying saves the current tenant and area
 * (when set) and the chosen building through their data stores, then clears tenant and area in the
 * shared context and records the building there. In any other mode it only records the building as
 * the filter building. Either way it then pops this page.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Request.Modal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectBuildingModal : PageBase<ViewModels.SelectBuildingViewModel>
    {
        /// <summary>
        /// Kept so the apply handler can pick its branch.
        /// </summary>
        PickerModeType _mode;

        public SelectBuildingModal(PickerModeType mode)
        {
            InitializeComponent();

            ViewModel.Mode = mode;
            BindingContext = ViewModel;
            this._mode = mode;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ViewModel.Filter = this.txtFilter.Text;
        }

        private void Building_Tapped(object sender, EventArgs e)
        {
            // The tap's parameter carries the building view model.
            this.ViewModel.SelectedBuilding = (e as TappedEventArgs).Parameter as ViewModels.BuildingViewModel;
        }

        private void ApplyButton_Clicked(object sender, EventArgs e)
        {
            // Both branches read the selected building's model, so a building must be selected
            // first.
            if (this._mode == PickerModeType.CreateRequest)
            {
                var buildingStore = DependencyService.Get<IAsyncDataStore<BuildingPickerModel>>();
                var tenantStore = DependencyService.Get<IAsyncDataStore<TenantPickerModel>>();
                var areaStore = DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>();

                if (SharedContext.SelectedTenant != null)
                {
                    tenantStore.SaveItemAsync(SharedContext.SelectedTenant);
                }
                if (SharedContext.SelectedArea != null)
                {
                    areaStore.SaveItemAsync(SharedContext.SelectedArea);
                }

                buildingStore.SaveItemAsync(this.ViewModel.SelectedBuilding.Model);

                // The saved tenant and area are cleared, so the new building starts with none
                // selected.
                SharedContext.SelectedTenant = null;
                SharedContext.SelectedArea = null;
                SharedContext.SelectedBuilding = this.ViewModel.SelectedBuilding.Model;
            }
            else
            {
                SharedContext.FilteredBuilding = this.ViewModel.SelectedBuilding.Model;
            }
            MasterPage.Detail.Navigation.PopAsync();
        }
    }
}
