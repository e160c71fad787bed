/*
 * Records whether a customer holds a license for one module, along with its license number, and
 * points back to that module.
 */
namespace DAL.License
{
    public class CustomerModuleLicense
    {
        public int CustomerModuleLicenseCode { get; set; }
        public int CustomerCode { get; set; }
        public int AppModuleCode { get; set; }
        public bool IsLicensed { get; set; }
        public string LicenseNumber { get; set; }
    
        public virtual AppModule AppModule { get; set; }
    }
}
