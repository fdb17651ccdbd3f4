/*
 * Lets the user narrow a list of areas by text, tap one, and apply it according to the mode given
 * at construction. Typing updates the view model's filter, and tapping sets its selected area.
 * Apply either saves the area to the data store and sets it as the shared selected area
 * (CreateRequest) or sets it as the shared filtered area, then pops the page.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Request.Modal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectAreaModal : PageBase<SelectAreaViewModel>
    {
        PickerModeType _mode;

        public SelectAreaModal(PickerModeType mode)
        {
            InitializeComponent();

            // Mode is set before the view model becomes the binding context, so bindings see it
            // from the start.
            ViewModel.Mode = mode;
            BindingContext = ViewModel;
            _mode = mode;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.ViewModel.IsInitializing = true;
        }

        void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ViewModel.Filter = this.txtFilter.Text;
        }

        void Item_Tapped(object sender, EventArgs e)
        {
            // A tap parameter that isn't an AreaViewModel leaves SelectedArea null.
            this.ViewModel.SelectedArea = (e as TappedEventArgs).Parameter as AreaViewModel;
        }

        void ApplyButton_Clicked(object sender, EventArgs e)
        {
            // SelectedArea must be set before Apply, since both branches read its Model.
            switch (_mode)
            {
                case PickerModeType.CreateRequest:
                    var store = DependencyService.Get<IAsyncDataStore<LeaseAreaPickerModel>>();
                    // The save is started without awaiting, so the assignment and navigation below
                    // run while it is pending.
                    store.SaveItemAsync(this.ViewModel.SelectedArea.Model);
                    SharedContext.SelectedArea = this.ViewModel.SelectedArea.Model;
                    break;
                default:
                    SharedContext.FilteredArea = this.ViewModel.SelectedArea.Model;
                    break;
            }

            MasterPage.Detail.Navigation.PopAsync();
        }
    }
}
