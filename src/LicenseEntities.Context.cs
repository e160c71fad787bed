/*
 * Entity Framework context over the license tables, with one set per entity, mapped from metadata
 * resources rather than from the classes.
 */
namespace DAL.License
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class LicenseEntities : DbContext
    {
        /// <summary>
        /// Wraps the SQL Server connection string in an entity connection string that names the
        /// metadata resources and the SqlClient provider.
        /// </summary>
        public LicenseEntities(string connectionString)
            : base(string.Format("metadata=res://DAL.License;provider=System.Data.SqlClient;provider connection string='{0}'", connectionString))
        {
            // Navigation properties stay unloaded unless a query includes them. SaveChanges misses
            // edits to tracked entities unless DetectChanges runs or the entity state is set.
            this.Configuration.LazyLoadingEnabled = false;
            this.Configuration.AutoDetectChangesEnabled = false;
        }
        /// <summary>
        /// Uses the LicenseEntities configuration entry and keeps the default loading and change
        /// detection.
        /// </summary>
        public LicenseEntities()
            : base("name=LicenseEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here blocks building the model from the classes, so only the metadata
            // mapping is used.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<AppModule> AppModules { get; set; }
        public virtual DbSet<CustomerModuleLicense> CustomerModuleLicenses { get; set; }
        public virtual DbSet<Company> Companies { get; set; }
        public virtual DbSet<Branch> Branches { get; set; }
        public virtual DbSet<AppModuleBranch> AppModuleBranches { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<BranchTransactionHistory> BranchTransactionHistories { get; set; }
        public virtual DbSet<CompanyTransactionHistory> CompanyTransactionHistories { get; set; }
        public virtual DbSet<News> News { get; set; }
        public virtual DbSet<NewsCustomer> NewsCustomers { get; set; }
    }
}
