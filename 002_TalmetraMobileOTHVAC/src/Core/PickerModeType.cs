/*
 * The two modes a picker runs in: creating a request or filtering.
 */
namespace Talmetra.Mobile.OTHVAC.Core
{
    public enum PickerModeType
    {
        CreateRequest,
        Filter
    }
}
