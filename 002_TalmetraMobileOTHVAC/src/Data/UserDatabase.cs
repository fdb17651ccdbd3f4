/*
 * Keeps one AuthModel on the device as JSON in row 1 of the AuthSurrogate table. SaveItemAsync
 * checks for the row via GetItemAsync and then updates or inserts. GetItemsAsync returns an empty
 * list or one model, and DeleteItemAsync removes row 1.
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
    public class UserDatabase : BaseLocalData<AuthSurrogate>, IAsyncDataStore<AuthModel>
    {
        #region Read Operations
        public async Task<List<AuthModel>> GetItemsAsync()
        {
            // Reads the surrogate table that the other methods use, each row's JSON as one item.
            return (await Database.Table<AuthSurrogate>().ToListAsync()).Select(i => JsonConvert.DeserializeObject<AuthModel>(i.Value)).ToList();
        }

        public Task<AuthModel> GetItemAsync(int id)
        {
            try
            {
                // Blocks on the query. Any exception, including bad JSON, is swallowed, so the
                // caller sees null for both a failure and a missing row.
                AuthSurrogate item = Database.Table<AuthSurrogate>().Where(i => i.Id == id).FirstOrDefaultAsync().Result;
                if (item != null)
                {
                    return Task.FromResult(
                        JsonConvert.DeserializeObject<AuthModel>(item.Value));
                }
            }
            catch (Exception)
            {
            }

            return Task.FromResult<AuthModel>(null);
        }
        #endregion
        #region Write Operations
        public async Task<int> SaveItemAsync(AuthModel item)
        {
            // The constant Id means each save overwrites the single stored model.
            AuthSurrogate surrogate = new AuthSurrogate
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

        public Task<int> DeleteItemAsync(AuthModel item)
        {
            AuthSurrogate surrogate = new AuthSurrogate
            {
                Id = 1,
                Value = JsonConvert.SerializeObject(item)
            };
            // sqlite-net deletes by primary key, so the item's values are not used and row 1 goes.
            // The task gives the count deleted.
            return Database.DeleteAsync(surrogate);
        }
        #endregion
    }
}
