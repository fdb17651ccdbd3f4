/*
 * Returns the buildings from PickerDataStore's combined picker data, run through DistinctBy on Id.
 * Any exception, including a null picker result, ends in null, so callers must check for null.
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
    public class BuildingPickerDataStore
    {
        /// <summary>
        /// Buildings come from the combined picker data. Any exception yields null.
        /// </summary>
        public async Task<IEnumerable<BuildingPickerModel>> GetItemsAsync(BuildingSearchRequest request = null, bool useCache = true)
        {
            try
            {
                var dataStore = new PickerDataStore();
                var retVal = (await dataStore.GetItemsAsync(useCache)).Buildings;

                return retVal.DistinctBy(p => p.Id);
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
