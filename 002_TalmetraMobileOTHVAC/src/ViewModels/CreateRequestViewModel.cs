/*
 * Drives the first step of creating a request: three cascading pickers for building, tenant and
 * area, plus a count of today's scheduled overtime HVAC requests. Choosing a building enables the
 * tenant picker, and choosing a tenant enables the area picker. Each selection swaps its
 * placeholder label for the chosen name and re-runs Validate, which sets IsValid only when all
 * three are chosen. The constructor starts the count in the background: ConstructRequest builds a
 * seven-day search over open statuses, and ExecuteCountRequests keeps only the instances that
 * start today.
 */
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class CreateRequestViewModel : BaseViewModel
    {
        /// <summary>
        /// Shown as the picker text whenever no item is chosen, at start too.
        /// </summary>
        const string BUILDING_PLACEHOLDER = "Select Building";
        const string TENANT_PLACEHOLDER = "Select Tenant";
        const string AREA_PLACEHOLDER = "Select Area";

        ScheduledRequestDataStore _store = new ScheduledRequestDataStore();
        /// <summary>
        /// Source of the scheduled request instances that ExecuteCountRequests counts.
        /// </summary>
        ScheduledRequestInstanceDataStore _instanceStore = new ScheduledRequestInstanceDataStore();

        #region Building Picker
        private string _selectedBuildingName = BUILDING_PLACEHOLDER;
        public string SelectedBuildingName
        {
            get { return _selectedBuildingName; }
            set
            {
                SetProperty(ref _selectedBuildingName, value);
            }
        }
        private BuildingPickerModel _selectedBuilding;
        public BuildingPickerModel SelectedBuilding
        {
            get { return _selectedBuilding; }
            set
            {
                // The stored value changes before the label and tenant state, so the Validate call
                // at the end sees the new building. Clearing the building disables the tenant
                // picker but leaves SelectedTenant as it was.
                SetProperty(ref _selectedBuilding, value);
                if (value != null)
                {
                    SelectedBuildingName = value.Name;
                    IsTenantEnabled = true;
                }
                else
                {
                    SelectedBuildingName = BUILDING_PLACEHOLDER;
                    IsTenantEnabled = false;
                }
                Validate();
            }
        }
        #endregion
        #region Tenant Picker
        private string _selectedTenantName= TENANT_PLACEHOLDER;
        public string SelectedTenantName
        {
            get { return _selectedTenantName; }
            set
            {
                SetProperty(ref _selectedTenantName, value);
            }
        }
        private bool _isTenantEnabled;
        public bool IsTenantEnabled
        {
            get { return _isTenantEnabled; }
            set
            {
                SetProperty(ref _isTenantEnabled, value);
                // The text color follows the enabled flag and is read from the application's
                // resource dictionary, so both keys must exist there as Color values or the cast
                // fails.
                if (value)
                    TenantTextColor = (Color)Application.Current.Resources["ItemTextDarker"];
                else
                    TenantTextColor = (Color)Application.Current.Resources["ItemTextLigher"];
            }
        }
        private Color _tenantTextColor;
        public Color TenantTextColor
        {
            get { return _tenantTextColor; }
            set
            {
                SetProperty(ref _tenantTextColor, value);
            }
        }
        private TenantPickerModel _selectedTenant;
        public TenantPickerModel SelectedTenant
        {

            get { return _selectedTenant; }
            set
            {
                // Same pattern one level down: a chosen tenant enables the area picker, while null
                // restores the tenant placeholder and disables that picker without clearing
                // SelectedArea.
                SetProperty(ref _selectedTenant, value);
                if (value != null)
                {
                    SelectedTenantName = value.Name;
                    IsLeaseEnabled = true;
                }
                else
                {
                    SelectedTenantName = TENANT_PLACEHOLDER;
                    IsLeaseEnabled = false;
                }
                Validate();
            }
        }

        #endregion

        #region Area Picker
        private string _selectedLeaseAreaName = AREA_PLACEHOLDER;
        public string SelectedLeaseAreaName
        {
            get { return _selectedLeaseAreaName; }
            set
            {
                SetProperty(ref _selectedLeaseAreaName, value);
            }
        }
        private bool _isLeaseEnabled;
        public bool IsLeaseEnabled
        {
            get { return _isLeaseEnabled; }
            set
            {
                SetProperty(ref _isLeaseEnabled, value);
                // Mirrors the tenant color rule with the same two resource keys.
                if (value)
                    LeaseTextColor = (Color)Application.Current.Resources["ItemTextDarker"];
                else
                    LeaseTextColor = (Color)Application.Current.Resources["ItemTextLigher"];
            }
        }
        private Color _leaseTextColor;
        public Color LeaseTextColor
        {
            get { return _leaseTextColor; }
            set
            {
                SetProperty(ref _leaseTextColor, value);
            }
        }
        private LeaseAreaPickerModel _selectedArea;
        public LeaseAreaPickerModel SelectedArea
        {
            get { return _selectedArea; }
            set
            {
                // The area is the last link in the chain, so it only updates its own label before
                // revalidating.
                SetProperty(ref _selectedArea, value);
                if (value != null)
                {
                    SelectedLeaseAreaName = value.Name;
                }
                else
                {
                    SelectedLeaseAreaName = AREA_PLACEHOLDER;
                }
                Validate();
            }
        }
        #endregion
        private bool _isValid;
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                SetProperty(ref _isValid, value);
            }
        }

        /// <summary>
        /// Starts at 0 and keeps its last value if a count fails.
        /// </summary>
        private int _requestCount = 0;
        public int RequestCount
        {
            get { return _requestCount; }
            set { SetProperty(ref _requestCount, value); }
        }
        private string _requestCountString = string.Empty;
        public string RequestCountString
        {
            get { return _requestCountString; }
            set { SetProperty(ref _requestCountString, value); }
        }

        public Command CountRequestsCommand { get; set; }
        public CreateRequestViewModel()
        {
            Title = "Overtime HVAC";
            SubTitle = "Your account is associated with multiple areas.  Please choose your location below:";
            // The count is not awaited. The constructor returns at once, and RequestCount,
            // RequestCountString and IsBusy change later from a thread-pool task.
            ExecuteCountRequests();
        }
        public void ExecuteCountRequests()
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                try
                {
                    // Fetches the instances of the next seven days for the open statuses, then
                    // wraps each one in ScheduledRequestViewModel to read its StartDateTime.
                    var items = await _instanceStore.GetItemsAsync(ConstructRequest());
                    var resultsView = items.Select(p => new ScheduledRequestViewModel(p)).ToList();
                    // Only instances whose start falls on today's local date are counted. For
                    // example, three starting today and two tomorrow give RequestCount 3 and the
                    // text "You have 3 OT HVAC requests scheduled for today".
                    RequestCount = resultsView.Where(p => p.StartDateTime.Date == DateTime.Now.Date).Count();
                    RequestCountString = $"You have {RequestCount} OT HVAC requests scheduled for today";
                }
                catch (Exception )
                {
                    // Any exception, whether from the store or from the mapping, is caught here
                    // and leaves RequestCount and RequestCountString at their previous values.
                    ErrorMessage = "An error occurred processing your request.  Please try again later.";
                }
                finally
                {
                    // Runs on both success and failure, so the busy and initializing flags are
                    // cleared either way.
                    IsInitializing = false;
                    IsBusy = false;
                }
            });

           
        }
        private ScheduledRequestSearchRequest ConstructRequest()
        {
            // Both bounds are midnight, so the time part always renders as "12:00:00 AM". The
            // invariant culture keeps the month-first layout and the AM/PM marker unlocalized. The
            // end bound is midnight seven days after the start.
            return new ScheduledRequestSearchRequest()
            {
                ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed>()
                {
                    ScheduledRequestStatusComputed.Active,
                    ScheduledRequestStatusComputed.AwaitingApproval,
                    ScheduledRequestStatusComputed.Pending,
                    ScheduledRequestStatusComputed.Running,
                    ScheduledRequestStatusComputed.TardyEnd,
                    ScheduledRequestStatusComputed.TardyStart,
                },
                StartDate = DateTime.Now.Date.ToString("MM/d/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture),
                EndDate = DateTime.Now.Date.AddDays(7).Date.ToString("MM/d/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture)
            };
        }
        void Validate()
        {
            // All three selections must be non-null, whatever order they were chosen in. Clearing
            // any one of them makes the form invalid again.
            if (SelectedBuilding == null || SelectedArea == null || SelectedTenant == null)
            {
                IsValid = false;
            }
            else
            {
                IsValid = true;
            }
        }
    }
}
