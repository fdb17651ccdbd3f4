/*
 * Data shapes for an address and for a signed-in session. AuthModel adds a language id, token,
 * permission hash, role list and permission strings to UserInfoModel, plus a ContextReference that
 * groups customers, buildings, tenants, leases, lease areas and products as CommonModel lists.
 * Every list here starts empty, not null.
 */
using Talmetra.Mobile.OTHVAC.Core;
using System.Collections.Generic;

namespace Talmetra.Mobile.OTHVAC.Models
{
    public class AddressModel : BaseModel
    {
        public string City { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string ZipPostalCode { get; set; }
        public string PhoneNumber { get; set; }
        public string FaxNumber { get; set; }
        public decimal? Longitude { get; set; }
        public decimal? Latitude { get; set; }
        public CountryInfoModel Country { get; set; }
        public StateProvinceInfoModel StateProvince { get; set; }
        public RegionInfoModel Region { get; set; }
        public string Subject1 { get; set; }
        public string Subject2 { get; set; }
    }

    public class AuthModel : UserInfoModel
    {
        /// <summary>
        /// Id always reads 0 on an AuthModel, whatever the base type would return; this override
        /// supplies only a getter.
        /// </summary>
        public override int Id
        {
            get => 0;
        }

        public int LanguageId { get; set; }
        public string Token { get; set; }
        public string PermissionHash { get; set; }
        /// <summary>
        /// These start as empty lists so a new session object can be enumerated without a null
        /// check; assigning null later undoes that.
        /// </summary>
        public List<UserRoleInfoModel> UserRoles { get; set; } = new List<UserRoleInfoModel>();
        public List<string> PermissionRecords { get; set; } = new List<string>();
        public ContextReference Context { get; set; }

    }

    public class ContextReference
    {
        public List<CommonModel> Customers { get; set; } = new List<CommonModel>();
        public List<CommonModel> Buildings { get; set; } = new List<CommonModel>();
        public List<CommonModel> Tenants { get; set; } = new List<CommonModel>();
        public List<CommonModel> Leases { get; set; } = new List<CommonModel>();
        public List<CommonModel> LeaseAreas { get; set; } = new List<CommonModel>();
        public List<CommonModel> Products { get; set; } = new List<CommonModel>();
    }
}
