namespace DAL.License
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Writes LicenseEntities.edmx, the SQL Server model of the entity classes, to the path given.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var modelBuilder = new DbModelBuilder();
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Keys not named <class>Id are the int named <class>Code (Branch.BranchCode is an int? and no key).
            modelBuilder.Properties<int>().Where(p => p.PropertyType == typeof(int) && p.Name == p.DeclaringType.Name + "Code").Configure(p => p.IsKey());
            modelBuilder.Entity<Branch>().HasRequired(b => b.Company).WithMany(c => c.Branches).HasForeignKey(b => b.ClientCode);
            foreach (var set in typeof(LicenseEntities).GetProperties().Where(p => p.PropertyType.IsGenericType))
            {
                var entity = typeof(DbModelBuilder).GetMethod("Entity").MakeGenericMethod(set.PropertyType.GetGenericArguments());
                dynamic configuration = entity.Invoke(modelBuilder, null);
                configuration.HasEntitySetName(set.Name);
            }
            var model = modelBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2012"));

            var edmx = new XDocument();
            using (var writer = edmx.CreateWriter())
            {
                EdmxWriter.WriteEdmx(model, writer);
            }
            // The model is matched to the classes of DAL.License by name, not to this program's.
            edmx.Descendants().Attributes().Where(a => a.Name.LocalName == "UseClrTypes" || a.Name.LocalName == "ClrType").Remove();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[0])));
            edmx.Save(args[0]);
        }
    }
}
