/*
 * Supplies tenant picker entries from the shared picker data, optionally narrowed to one building
 * and with entries of repeated Id removed. Any failure gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Extensions;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Requests;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public class TenantPickerDataStore
    {
        public async Task<IEnumerable<TenantPickerModel>> GetItemsAsync(TenantSearchRequest request = null, bool useCache = true)
        {
            try
            {
                var dataStore = new PickerDataStore();
                // useCache is passed on unchanged, so the picker data store decides whether cached
                // data is reused.
                var retVal = (await dataStore.GetItemsAsync(useCache)).Tenants;

                if (request == null)
                {
                    request = new TenantSearchRequest();
                }

                if (request.BuildingId != null)
                {
                    // Without a BuildingId, tenants of every building are kept.
                    retVal = retVal.Where(p => p.BuildingId == request.BuildingId.Value).ToList();
                }

                // Entries that share an Id collapse to one. For example, ids 3, 3 and 7 give two
                // entries.
                return retVal.DistinctBy(p => p.Id);
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
