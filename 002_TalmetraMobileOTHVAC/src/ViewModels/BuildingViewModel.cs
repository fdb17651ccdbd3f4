/*
 * Wraps one building picker entry for binding and adds an IsSelected flag that raises a change
 * notification when toggled.
 */
using Talmetra.Mobile.OTHVAC.Models;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class BuildingViewModel : BaseViewModel
    {
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public BuildingPickerModel Model { get; set; }

        public BuildingViewModel(BuildingPickerModel model)
        {
            Model = model;
        }
    }
}
