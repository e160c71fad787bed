/*
 * Holds a copy of a company's columns under its own long key, with CompanyCode as a plain value.
 * It leaves out the modification, version, FTP, update, group and publish-path fields and the
 * branch collection.
 */
namespace DAL.License
{
    using System;
    
    public class CompanyTransactionHistory
    {
        public long CompanyTransactionHistoryId { get; set; }
        public int CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }
        public string HRName { get; set; }
        public string GMName { get; set; }
        public int CustomerCode { get; set; }
        public string EmployeesCount { get; set; }
        public string UsersCount { get; set; }
        public string ConcurrentUsersCount { get; set; }
        public string PermissionUsersCount { get; set; }
        public bool LicenseByClient { get; set; }
        public string InventoryBranchCount { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string InventoryBranchAboveCount { get; set; }
        /// <summary>
        /// CreatedBy and CreatedDate are required, so each row records who created it and when.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string HasWhatsAppService { get; set; }
        public string MobileSkin { get; set; }
    }
}
