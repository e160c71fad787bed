/*
 * Describes a module with English and Arabic names and two sets of licensing links: per-customer
 * rows in CustomerModuleLicense and per-branch rows in AppModuleBranch.
 */
namespace DAL.License
{
    using System.Collections.Generic;
    
    public class AppModule
    {
        /// <summary>
        /// Both collections start empty, so a new module can take links before it is saved.
        /// </summary>
        public AppModule()
        {
            this.CustomerModuleLicenses = new HashSet<CustomerModuleLicense>();
            this.AppModuleBranches = new HashSet<AppModuleBranch>();
        }
    
        public int AppModuleCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    
        public virtual ICollection<CustomerModuleLicense> CustomerModuleLicenses { get; set; }
        public virtual ICollection<AppModuleBranch> AppModuleBranches { get; set; }
    }
}
