/*
 * Deployment environments; Constants.APIBaseURL maps each one to an API base address.
 */
namespace Talmetra.Mobile.OTHVAC.Models.Enums
{
    public enum EnvironmentType
    {
        Development,
        Integration,
        Production
    }
}
