/*
 * Describes a branch of a client company: its names, the server and databases it uses, visibility
 * and default flags, license counts and last-change fields, plus its company and the modules
 * linked through AppModuleBranch.
 */
namespace DAL.License
{
    using System;
    using System.Collections.Generic;
    
    public class Branch
    {
        /// <summary>
        /// AppModuleBranches starts empty, so links can be added before the branch is saved.
        /// </summary>
        public Branch()
        {
            this.AppModuleBranches = new HashSet<AppModuleBranch>();
        }
    
        public int BranchId { get; set; }
        public int ClientCode { get; set; }
        public string Name { get; set; }
        public string NameAr { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string LogDatabaseName { get; set; }
        public string DCenterFolderName { get; set; }
        public bool IsVisible { get; set; }
        public bool IsDefault { get; set; }
        /// <summary>
        /// The license counts are strings, so callers must parse them before comparing them as
        /// numbers.
        /// </summary>
        public string EmployeesCountLicense { get; set; }
        public string UsersCountLicense { get; set; }
        public string ConcurrentUsersCountLicense { get; set; }
        public Nullable<int> BranchCode { get; set; }
        public string InventoryBranchCountLicense { get; set; }
        public string InventoryBranchCountAboveLicense { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
    
        public virtual Company Company { get; set; }
        public virtual ICollection<AppModuleBranch> AppModuleBranches { get; set; }
    }
}
