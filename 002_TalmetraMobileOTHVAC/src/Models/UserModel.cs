/*
 * Data holders for users and roles on top of BaseModel. They cover a user summary, role
 * categories, role info, and a full role that adds flags, nullable created and modified times, the
 * users behind those changes, and lists of categories and permission records.
 */
using System;
using Talmetra.Mobile.OTHVAC.Core;

namespace Talmetra.Mobile.OTHVAC.Models
{
    public class UserModel : BaseModel
    {
        public Guid UserGuid { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class UserRoleCategoryModel : BaseModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string SystemName { get; set; }
    }

    public class UserRoleInfoModel : BaseModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string SystemName { get; set; }
    }

    public class UserRoleModel : UserRoleInfoModel
    {
        public bool Active { get; set; }
        public bool IsSystemRole { get; set; }
        /// <summary>
        /// Nullable, so an absent time stays null instead of becoming DateTime.MinValue.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
        /// <summary>
        /// These lists have no initializer, so both stay null until assigned.
        /// </summary>
        public System.Collections.Generic.List<UserRoleCategoryModel> UserRoleCategories { get; set; }
        public System.Collections.Generic.List<PermissionRecordInfoModel> PermissionRecords { get; set; }
    }
}
