/*
 * Links one module to one branch through AppModuleCode and BranchId, and records whether that pair
 * is licensed and its license number.
 */
namespace DAL.License
{
    public class AppModuleBranch
    {
        public int AppModuleBranchCode { get; set; }
        public int AppModuleCode { get; set; }
        public int BranchId { get; set; }
        public bool IsLicensed { get; set; }
        public string LicenseNumber { get; set; }
    
        public virtual AppModule AppModule { get; set; }
        public virtual Branch Branch { get; set; }
    }
}
