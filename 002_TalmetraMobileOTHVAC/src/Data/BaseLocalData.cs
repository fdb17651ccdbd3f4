/*
 * Base for the local stores. It opens a SQLite connection lazily on first use of Database, and
 * when a store is constructed it creates the table for T if the connection has no mapping for it
 * yet.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Core;
using SQLite;

namespace Talmetra.Mobile.OTHVAC.Data
{
    public abstract class BaseLocalData<T>
    {
        private static bool _initialized = false;
        /// <summary>
        /// This is a static field of a generic class, so each closed BaseLocalData&lt;T&gt; keeps
        /// its own connection and its own _initialized flag, all opened on the same path.
        /// </summary>
        private static readonly Lazy<SQLiteAsyncConnection> lazyInitializer = new Lazy<SQLiteAsyncConnection>(() =>
        {
            return new SQLiteAsyncConnection(Constants.Data.DatabasePath, Constants.Data.Flags, true);
        });
        public static SQLiteAsyncConnection Database => lazyInitializer.Value;

        public BaseLocalData()
        {
            // Waits for the table setup, so the first query finds the table.
            InitializeAsync().Wait();
        }

        private async Task InitializeAsync()
        {
            if (!_initialized)
            {
                if (!Database.TableMappings.Any(m => m.MappedType.Name == typeof(T).Name))
                {
                    await Database.CreateTablesAsync(CreateFlags.None, typeof(T)).ConfigureAwait(false);

                    _initialized = true;
                }
            }
        }
    }
}
