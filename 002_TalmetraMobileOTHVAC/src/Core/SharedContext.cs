/*
 * Holds the app's current building, tenant and lease area choices, each in a Selected form and a
 * Filtered form, plus the recurrence and request filter view models. Every member is static, so
 * all pages read and write one set of values whichever SharedContext instance they hold.
 */
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.ViewModels;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public class SharedContext
    {
        public static BuildingPickerModel SelectedBuilding { get; set; }
        public static BuildingPickerModel FilteredBuilding { get; set; }

        public static TenantPickerModel SelectedTenant { get; set; }
        public static TenantPickerModel FilteredTenant { get; set; }

        public static LeaseAreaPickerModel SelectedArea { get; set; }
        public static LeaseAreaPickerModel FilteredArea { get; set; }

        public static RecurranceViewModel RecurranceContext { get; set; }

        public static RequestFilterViewModel RequestFilter { get; set; }
    }
}
