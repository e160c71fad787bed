/*
 * Holds a copy of a branch's columns under its own long key, with BranchId as a plain value. It
 * has no navigation properties and uses required CreatedBy and CreatedDate in place of Branch's
 * nullable modification fields.
 */
namespace DAL.License
{
    using System;
    
    public class BranchTransactionHistory
    {
        public long BranchTransactionHistoryId { get; set; }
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
        public string EmployeesCountLicense { get; set; }
        public string UsersCountLicense { get; set; }
        public string ConcurrentUsersCountLicense { get; set; }
        public Nullable<int> BranchCode { get; set; }
        public string InventoryBranchCountLicense { get; set; }
        public string InventoryBranchCountAboveLicense { get; set; }
        /// <summary>
        /// CreatedBy and CreatedDate are non-nullable, so every row carries a creator and a date.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
    }
}
