/*
 * Wraps one lease area picker entry for binding, exposing its LeaseName and a selectable flag.
 */
using Talmetra.Mobile.OTHVAC.Models;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class AreaViewModel : BaseViewModel
    {
        string _leaseName = string.Empty;

        public string LeaseName
        {
            get { return _leaseName; }
            set { SetProperty(ref _leaseName, value); }
        }

        private bool _isSelected;
        public bool IsSelected {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }
        
        
        public LeaseAreaPickerModel Model { get; set; }
        
        public AreaViewModel(LeaseAreaPickerModel model)
        {
            Model = model;
            
            // LeaseName is copied once here, so later changes to Model.LeaseName do not show up in
            // it.
            LeaseName = model.LeaseName;
        }
    }
}
