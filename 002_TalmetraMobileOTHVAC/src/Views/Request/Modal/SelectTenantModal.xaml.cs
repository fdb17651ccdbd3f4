/*
 * Lets the user pick a tenant and, on Apply, publishes the choice through SharedContext before
 * popping back. The constructor's mode, kept in a field and on the view model, decides whether
 * Apply saves tenant and area to data stores or only sets the filtered tenant.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Talmetra.Mobile.OTHVAC.Services;

namespace Talmetra.Mobile.OTHVAC.Views.Request.Modal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectTenantModal : PageBase<SelectTenantViewModel>
    {
        private PickerModeType _mode;

        public SelectTenantModal(PickerModeType mode)
        {
            InitializeComponent();

            ViewModel.Mode = mode;
            // Binding happens after Mode is assigned, so bindings see a view model whose mode is
            // already set.
            BindingContext = ViewModel;
            _mode = mode;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.IsInitializing = true;
        }

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.Filter = txtFilter.Text;
        }

        private void Item_Tapped(object sender, EventArgs e)
        {
            // A tap parameter that is not a TenantViewModel leaves SelectedTenant null.
            ViewModel.SelectedTenant = (e as TappedEventArgs).Parameter as TenantViewModel;
        }

        private void ApplyButton_Clicked(object sender, EventArgs e)
        {
            if (_mode == PickerModeType.CreateRequest)
            {
                var tenantStore = DependencyService.Get<IAsyncDataStore<TenantPickerModel>>();
                var areaStore = DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>();

                if (SharedContext.SelectedArea != null)
                {
                    areaStore.SaveItemAsync(SharedContext.SelectedArea);
                }

                // Saves are started without awaiting, so the page pops before they finish.
                tenantStore.SaveItemAsync(ViewModel.SelectedTenant.Model);

                // Clearing the area means a newly chosen tenant starts with no area.
                SharedContext.SelectedArea = null;
                SharedContext.SelectedTenant = ViewModel.SelectedTenant.Model;
            }
            else
            {
                SharedContext.FilteredTenant = ViewModel.SelectedTenant.Model;
            }

            MasterPage.Detail.Navigation.PopAsync();
        }
    }
}
