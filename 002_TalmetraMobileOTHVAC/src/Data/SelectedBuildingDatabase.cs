/*
 * Stores one BuildingPickerModel locally as JSON in row 1 of the BuildingSurrogate table.
 * SaveItemAsync looks the row up through GetItemAsync and updates it if found, otherwise it
 * inserts. The read methods deserialize the JSON back, and DeleteItemAsync drops the row. With the
 * Id fixed at 1, these methods keep at most one building in the table.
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
    public class SelectedBuildingDatabase : BaseLocalData<BuildingSurrogate>, IAsyncDataStore<BuildingPickerModel>
    {
        #region Read Operations
        public async Task<List<BuildingPickerModel>> GetItemsAsync()
        {
            // Reads the surrogate table that the other methods use, each row's JSON as one item.
            return (await Database.Table<BuildingSurrogate>().ToListAsync()).Select(i => JsonConvert.DeserializeObject<BuildingPickerModel>(i.Value)).ToList();
        }

        public Task<BuildingPickerModel> GetItemAsync(int id)
        {
            try
            {
                // Result blocks until the query finishes. Any exception from the query or from
                // deserializing is swallowed, so failure and absence both return null.
                BuildingSurrogate item = Database.Table<BuildingSurrogate>().Where(i => i.Id == id).FirstOrDefaultAsync().Result;
                if (item != null)
                {
                    return Task.FromResult(
                        JsonConvert.DeserializeObject<BuildingPickerModel>(item.Value));
                }
            }
            catch (Exception)
            {
            }

            return Task.FromResult<BuildingPickerModel>(null);
        }
        #endregion
        #region Write Operations
        public async Task<int> SaveItemAsync(BuildingPickerModel item)
        {
            // The fixed Id of 1 makes every save overwrite the last building rather than add
            // another.
            BuildingSurrogate surrogate = new BuildingSurrogate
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

        public Task<int> DeleteItemAsync(BuildingPickerModel item)
        {
            BuildingSurrogate surrogate = new BuildingSurrogate
            {
                Id = 1,
                Value = JsonConvert.SerializeObject(item)
            };
            // Deletion matches on the primary key only, so whatever item is passed, row 1 is
            // removed. The task yields the number of rows deleted.
            return Database.DeleteAsync(surrogate);
        }
        #endregion
    }
}
