/*
 * Collects recurrence settings for a request. A view model saved from an earlier submit is reused
 * so the user's earlier choices reappear. On a valid submit the view model is kept only when
 * recurrence is on, and the page is popped.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Request.Modal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecurranceModal : PageBase<RecurranceViewModel>
    {

        public RecurranceModal(BuildingPickerModel building, System.DateTime startDateTime, System.TimeSpan duration)
        {
            InitializeComponent();

            // If no earlier recurring setup exists, the page keeps its own ViewModel.
            if (SharedContext.RecurranceContext != null)
            {
                ViewModel = SharedContext.RecurranceContext;
            }
           
            // Set after the possible swap so the bindings target the reused instance.
            BindingContext = ViewModel;
            // These values are overwritten on every open, even on a reused context.
            ViewModel.Building = building;
            ViewModel.StartDateTime = startDateTime;
            ViewModel.Duration = duration;
        }

        private void btnSubmit_Clicked(object sender, System.EventArgs e)
        {
            // If validation fails, the modal stays open and the shared context is left untouched.
            if (ViewModel.Validate())
            {
                if (ViewModel.IsRecurring)
                {
                    SharedContext.RecurranceContext = ViewModel;
                } 
                else
                {
                    // reset the value if the recurring was off
                    SharedContext.RecurranceContext = null;
                }

                MasterPage.Detail.Navigation.PopAsync();
            }
        }
    }
}
