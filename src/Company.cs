/*
 * Describes a client company: its names, its HR and general manager names, its customer code, its
 * license counts for users, employees and inventory branches, its database location, its service
 * and version settings, its update-tracking fields, and the branches it holds.
 */
namespace DAL.License
{
    using System;
    using System.Collections.Generic;
    
    public class Company
    {
        /// <summary>
        /// Branches starts empty, so branches can be attached before the company is saved.
        /// </summary>
        public Company()
        {
            this.Branches = new HashSet<Branch>();
        }
    
        public int CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }
        public string HRName { get; set; }
        public string GMName { get; set; }
        public int CustomerCode { get; set; }
        /// <summary>
        /// The count fields are strings, and callers must turn them into numbers themselves.
        /// </summary>
        public string EmployeesCount { get; set; }
        public string UsersCount { get; set; }
        public string ConcurrentUsersCount { get; set; }
        public string PermissionUsersCount { get; set; }
        public bool LicenseByClient { get; set; }
        public string InventoryBranchCount { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string InventoryBranchAboveCount { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string VersionNo { get; set; }
        public string FtpApiUrl { get; set; }
        /// <summary>
        /// HasWhatsAppService is text rather than a bool, so callers read its value as stored.
        /// </summary>
        public string HasWhatsAppService { get; set; }
        public string MobileSkin { get; set; }
        public bool NeedUpdate { get; set; }
        public Nullable<int> GroupCode { get; set; }
        public Nullable<System.DateTime> LastUpdateDate { get; set; }
        public string PublishPhysicalPath { get; set; }
    
        public virtual ICollection<Branch> Branches { get; set; }
    }
}
