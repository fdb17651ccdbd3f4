/*
 * Synchronous store contract keyed by string ids. Add, update and delete report success as a bool,
 * and GetItems takes a flag to force a refresh.
 */
using System.Collections.Generic;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public interface IDataStore<T>
    {
        bool AddItem(T item);
        bool UpdateItem(T item);
        bool DeleteItem(string id);
        T GetItem(string id);
        IEnumerable<T> GetItems(bool forceRefresh = false);
    }
}
