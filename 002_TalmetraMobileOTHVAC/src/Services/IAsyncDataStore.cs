/*
 * Generic asynchronous store contract keyed by int. It fetches one item or all items, and saves or
 * deletes an item, returning an int for each save or delete.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public interface IAsyncDataStore<T>
    {
        Task<T> GetItemAsync(int id);
        Task<List<T>> GetItemsAsync();
        Task<int> SaveItemAsync(T item);
        Task<int> DeleteItemAsync(T item);
    }
}
