/*
 * Returns the lease areas from PickerDataStore's combined picker data, narrowed on the device by
 * the request's optional BuildingId and TenantId and then run through DistinctBy on Id. Any
 * exception, including a null picker result, is caught and yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Extensions;
using Talmetra.Mobile.OTHVAC.Models;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public class LeaseAreaPickerDataStore
    {
        /// <summary>
        /// Lease areas come from the combined picker data and are filtered locally by building and
        /// tenant. Any exception yields null.
        /// </summary>
        public async Task<IEnumerable<LeaseAreaPickerModel>> GetItemsAsync(LeaseAreaSearchRequest request = null, bool useCache = true)
        {
            try
            {
                var dataStore = new PickerDataStore();
                var retVal = (await dataStore.GetItemsAsync(useCache)).LeaseAreas;

                if (request == null)
                {
                    request = new LeaseAreaSearchRequest();
                }

                // The filters apply one after the other, so an area must match both when both are
                // set. For example, BuildingId 5 with TenantId null keeps every area of building
                // 5, for any tenant.
                if (request.BuildingId != null)
                {
                    retVal = retVal.Where(p => p.BuildingId == request.BuildingId.Value).ToList();
                }

                if (request.TenantId != null)
                {
                    retVal = retVal.Where(p => p.TenantId == request.TenantId.Value).ToList();
                }

                return retVal.DistinctBy(p => p.Id);
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
