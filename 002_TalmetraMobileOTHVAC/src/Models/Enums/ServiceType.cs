/*
 * Service a request covers, numbered from 1: HVAC with lighting, lighting alone, or metering.
 */
namespace Talmetra.Mobile.OTHVAC.Models.Enums
{
    public enum ServiceType
    {
        HvacAndLighting = 1,
        LightingOnly = 2,
        Metering = 3
    }
}
