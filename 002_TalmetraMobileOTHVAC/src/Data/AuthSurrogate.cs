/*
 * A table row that holds JSON text in Value under the integer primary key Id.
 */
using SQLite;

namespace Talmetra.Mobile.OTHVAC.Data
{
    public class AuthSurrogate
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
