/*
 * A plain data holder on top of BaseModel with a user's GUID, username, email, first and last
 * names, active flag, company and time zone id.
 */
using System;
using Talmetra.Mobile.OTHVAC.Core;

namespace Talmetra.Mobile.OTHVAC.Models
{
    public class UserInfoModel : BaseModel
    {
        public Guid UserGuid { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool Active { get; set; }
        public string Company { get; set; }
        public string TimezoneId { get; set; }
    }
}
