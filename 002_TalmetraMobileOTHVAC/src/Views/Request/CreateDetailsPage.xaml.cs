/*
 * A Xamarin.Forms page collects the details of a new overtime HVAC request for a building, tenant
 * and lease area chosen earlier, shows a running cost estimate, and submits the request through a
 * data store. Changes to the hour, minute, date and time inputs each call GetCost, which writes
 * the store's estimate into the view model; a static flag keeps estimate calls from overlapping. A
 * non-null SharedContext.RecurranceContext marks the request as recurring: OnAppearing reads it to
 * set IsRecurring, and submit reads its day flags and end date. Submit refreshes the cost, asks
 * for confirmation, builds a ScheduledRequestModel and sends it to the store.
 */
using System;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Talmetra.Mobile.OTHVAC.Views.Request
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateDetailsPage : PageBase<CreateRequestDetailsViewModel>
    {
        /// <summary>
        /// One store per page instance serves both the cost estimates and the final create call.
        /// </summary>
        ScheduledRequestDataStore _store = new ScheduledRequestDataStore();

        public CreateDetailsPage(BuildingPickerModel building, TenantPickerModel tenant, LeaseAreaPickerModel area)
        {
            InitializeComponent();

            // The view model comes from PageBase, and the XAML bindings resolve against it.
            this.BindingContext = ViewModel;

            // The choices from earlier pages are kept on the view model; GetCost and submit both
            // read LeaseArea.Id from it.
            ViewModel.Building = building;
            ViewModel.Tenant = tenant;
            ViewModel.LeaseArea = area;

            // Service index 0 becomes service type Id 1 at submit, because submit adds one to the
            // index.
            pckService.SelectedIndex = 0;
            // Index 3 is the fourth hour option: 4 hours where the minimum duration is one hour.
            pckHour.SelectedIndex = 3;
            pckMinute.SelectedIndex = 0;

            ViewModel.ExecuteLoadConfiguration();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // This check runs each time the page appears again, such as after returning from the
            // recurrence page pushed by Recurrance_Tapped.
            if (SharedContext.RecurranceContext != null)
            {
                ViewModel.IsRecurring = true;
            }
            else
            {
                ViewModel.IsRecurring = false;
            }
        }

        private void Recurrance_Tapped(object sender, EventArgs e)
        {
            // The start combines the date picker's day with the time picker's time of day, so
            // 13:30 on the chosen date gives 13:30 that day.
            var start = dtStartTime.Date.AddMilliseconds(tmStart.Time.TotalMilliseconds);

            // Duration in minutes: the chosen hour option's Id gives whole hours, and the minute
            // picker index is used directly as minutes. For example, the "4 hours" option and
            // minute index 2 give 240 + 2 = 242 minutes.
            var hour = 60 * ((CommonModel)pckHour.SelectedItem).Id;
            var minutes = pckMinute.SelectedIndex;

            var duration = new TimeSpan(0, hour + minutes, 0);
            MasterPage.Detail.Navigation.PushAsync(new Modal.RecurranceModal(ViewModel.Building, start, duration));
        }

        private async void btnSubmit_Clicked(object sender, EventArgs e)
        {
            // GetCost is awaited so the confirmation shows a fresh estimate; if another estimate
            // call holds the flag, it returns at once and the previous estimate is shown.
            await GetCost();

            if (await DisplayAlert("Please Confirm", $"You are about to create a {ViewModel.EstimatedCostString} Overtime HVAC request.  Are you sure you wish to proceed?", "Yes", "No"))
            {
                ScheduledRequestModel result = null;
                var model = new ScheduledRequestModel();

                var hour = 60 * ((CommonModel)pckHour.SelectedItem).Id;
                var minutes = pckMinute.SelectedIndex;

                var start = dtStartTime.Date.AddMilliseconds(tmStart.Time.TotalMilliseconds);

                // The service type Id is the picker index plus one, so the first option sends Id
                // 1.
                model.ServiceType = new CommonModel() { Id = pckService.SelectedIndex + 1 };
                model.LeaseArea = new CommonModel() { Id = ViewModel.LeaseArea.Id };
                model.StartDate = dtStartTime.Date;
                model.StartTime = tmStart.Time;
                model.Duration = new TimeSpan(0, hour + minutes, 0);
                model.EndDate = dtStartTime.Date.AddMinutes(tmStart.Time.TotalMinutes).AddMinutes(hour + minutes);
                model.Description = txtComments.Text;

                if (SharedContext.RecurranceContext != null)
                {
                    // Each selected weekday is OR-ed into a flags value; with no day selected it
                    // stays None.
                    var occurrences = ScheduleRecurrence.None;

                    model.ScheduledRequestType = ScheduledRequestType.RecurringActivation;
                    model.RecurrenceType = RecurrenceType.Weekly;

                    if (SharedContext.RecurranceContext.OnSunday)
                    {
                        occurrences |= ScheduleRecurrence.Sunday;
                    }

                    if (SharedContext.RecurranceContext.OnMonday)
                    {
                        occurrences |= ScheduleRecurrence.Monday;
                    }
                    if (SharedContext.RecurranceContext.OnTuesday)
                    {
                        occurrences |= ScheduleRecurrence.Tuesday;
                    }

                    if (SharedContext.RecurranceContext.OnWednesday)
                    {
                        occurrences |= ScheduleRecurrence.Wednesday;
                    }

                    if (SharedContext.RecurranceContext.OnThursday)
                    {
                        occurrences |= ScheduleRecurrence.Thursday;
                    }

                    if (SharedContext.RecurranceContext.OnFriday)
                    {
                        occurrences |= ScheduleRecurrence.Friday;
                    }

                    if (SharedContext.RecurranceContext.OnSaturday)
                    {
                        occurrences |= ScheduleRecurrence.Saturday;
                    }

                    model.Occurrences = occurrences;
                    // For a recurring request, EndDate is the end of the recurrence rather than
                    // the end of one activation.
                    model.EndDate = SharedContext.RecurranceContext.EndDate;
                }
                else
                {
                    // A one-time end is split into date and time of day: a 22:00 start with 180
                    // minutes gives the next day's date and an EndTime of 01:00.
                    var end = start.AddMilliseconds(new TimeSpan(0, hour + minutes, 0).TotalMilliseconds);
                    model.EndDate = end.Date;
                    model.EndTime = end.TimeOfDay;

                    model.ScheduledRequestType = ScheduledRequestType.OneTimeActivation;
                    model.RecurrenceType = RecurrenceType.None;
                }

                ViewModel.IsBusy = true;
                // The create call runs on a thread-pool thread and blocks there on Result, while
                // the UI thread only awaits it.
                await Task.Run(() => { result = _store.CreateItemAsync(model).Result; });

                // A null result leaves the page in place, with only the busy state cleared and no
                // message shown.
                if (result != null)
                {
                    // The context is cleared so the next request does not start out as recurring.
                    SharedContext.RecurranceContext = null;
                    this.MasterPage.Detail = new NavigationPage(new SuccessPage());
                }

                ViewModel.IsBusy = false;
            }
        }

        /// <summary>
        /// These handlers discard GetCost's task; GetCost catches its own exceptions, so none reach
        /// the event.
        /// </summary>
        private void pckHour_SelectedIndexChanged(object sender, EventArgs e) => GetCost();

        private void pckMinute_SelectedIndexChanged(object sender, EventArgs e) => GetCost();

        private void dtStartTime_DateSelected(object sender, DateChangedEventArgs e) => GetCost();

        private void tmStart_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => GetCost();

        /// <summary>
        /// This flag is static, so it is shared by every instance of this page. While one cost
        /// request is running, any other GetCost call returns at once without changing the
        /// estimate or the flag.
        /// </summary>
        static bool _mutex = false;

        private async Task GetCost()
        {
            // Records whether this call took the flag, so the finally block releases only a flag
            // this call set.
            var running = false;
            // Any exception is swallowed and the previous estimate stays shown, including one from
            // a picker with no selected item or from the store call.
            try
            {
                if (_mutex == false)
                {
                    _mutex = running = true;

                    var hour = 60 * ((CommonModel)pckHour.SelectedItem).Id;
                    var minutes = pckMinute.SelectedIndex;

                    // Start is the chosen date plus the time of day in minutes, and Duration is in
                    // whole minutes, computed the same way as in Recurrance_Tapped.
                    var result = await _store.GetEstimatedCostAsync(new CalculateEstimatedCostRequest()
                    {
                        LeaseAreaId = ViewModel.LeaseArea.Id,
                        Start = dtStartTime.Date.AddMinutes(tmStart.Time.TotalMinutes),
                        Duration = hour + minutes
                    });

                    // The estimate is kept as a number and as a currency string, formatted with
                    // "C" in the current culture.
                    ViewModel.EstimatedCost = (double)result.EstimatedCost;
                    ViewModel.EstimatedCostString = result.EstimatedCost.ToString("C");
                }
            }
            catch (Exception) { }
            finally { if (running) _mutex = false; }
        }

    }
}
