/*
 * Scopes at which service can be disabled, from none through building, tenant, lease, lease area
 * and zone, numbered from 1.
 */
namespace Talmetra.Mobile.OTHVAC.Models.Enums
{
    public enum DisableServiceType
    {
        None = 1,
        Building = 2,
        Tenant = 3,
        Lease = 4,
        LeaseArea = 5,
        Zone = 6
    }
}
