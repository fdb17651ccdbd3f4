/*
 * Keeps one LeaseAreaPickerModel on the device as JSON in row 1 of the LeaseAreaSurrogate table.
 * Saving checks for that row through GetItemAsync, then updates it or inserts it. Reads
 * deserialize the stored JSON, and deleting removes the row. Because the Id is fixed, these
 * methods never put more than one selection in the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Services;
using Newtonsoft.Json;

namespace Talmetra.Mobile.OTHVAC.Data
{
    public class SelectedAreaDatabase : BaseLocalData<LeaseAreaSurrogate>, IAsyncDataStore<LeaseAreaPickerModel>
    {
        #region Read Operations
        public async Task<List<LeaseAreaPickerModel>> GetItemsAsync()
        {
            // Reads the surrogate table that the other methods use, each row's JSON as one item.
            return (await Database.Table<LeaseAreaSurrogate>().ToListAsync()).Select(i => JsonConvert.DeserializeObject<LeaseAreaPickerModel>(i.Value)).ToList();
        }

        public Task<LeaseAreaPickerModel> GetItemAsync(int id)
        {
            try
            {
                // Blocks on the query. A failed query or unreadable JSON is swallowed and, like a
                // missing row, yields null.
                LeaseAreaSurrogate item = Database.Table<LeaseAreaSurrogate>().Where(i => i.Id == id).FirstOrDefaultAsync().Result;
                if (item != null)
                {
                    return Task.FromResult(
                        JsonConvert.DeserializeObject<LeaseAreaPickerModel>(item.Value));
                }
            }
            catch (Exception)
            {
            }

            return Task.FromResult<LeaseAreaPickerModel>(null);
        }
        #endregion
        #region Write Operations
        public async Task<int> SaveItemAsync(LeaseAreaPickerModel item)
        {
            // The Id is always 1, so each save replaces the previous item instead of adding a row.
            LeaseAreaSurrogate surrogate = new LeaseAreaSurrogate
            {
                Id = 1,
                Value = JsonConvert.SerializeObject(item)
            };

            if (await GetItemAsync(surrogate.Id) != null)
            {
                return Database.UpdateAsync(surrogate).Result;
            }
            else
            {
                return Database.InsertAsync(surrogate).Result;
            }
        }

        public Task<int> DeleteItemAsync(LeaseAreaPickerModel item)
        {
            LeaseAreaSurrogate surrogate = new LeaseAreaSurrogate
            {
                Id = 1,
                Value = JsonConvert.SerializeObject(item)
            };
            // sqlite-net matches the row by primary key, so the item's content is ignored. The
            // task gives the number of rows removed, 0 or 1.
            return Database.DeleteAsync(surrogate);
        }
        #endregion
    }
}
