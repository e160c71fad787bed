/*
 * Saves a company with one branch and a module licence for the given customer code, then reads
 * every company back through a context opened on license.db and prints its branches and licensed
 * modules.
 */
namespace DAL.License.Example
{
    using System;
    using System.Data.Entity;
    using System.Linq;

    /// <summary>
    /// Saves a company with a branch and a module licensed to it, then prints every saved company.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: example CUSTOMER-CODE COMPANY BRANCH MODULE");
                return;
            }
            // int.Parse throws when the first argument is not a whole number.
            var customerCode = int.Parse(args[0]);
            var moduleName = args[3];
            using (var db = new LicenseEntities())
            {
                db.Database.CreateIfNotExists();
                db.Companies.Add(new Company { CustomerCode = customerCode, CompanyName = args[1], Branches = { new Branch { Name = args[2] } } });
                // A module already saved under this name is reused; otherwise the new one is
                // inserted along with the licence.
                var module = db.AppModules.FirstOrDefault(m => m.Name == moduleName) ?? new AppModule { Name = moduleName };
                db.CustomerModuleLicenses.Add(new CustomerModuleLicense { CustomerCode = customerCode, AppModule = module, IsLicensed = true });
                db.SaveChanges();
            }
            using (var db = new LicenseEntities("Data Source=license.db"))
            {
                // Every licence is loaded once, with its module, and matched to companies in
                // memory by customer code.
                var licenses = db.CustomerModuleLicenses.Include(l => l.AppModule).ToList();
                // Branches are filled through Include rather than left to load on access.
                foreach (var company in db.Companies.Include(c => c.Branches).OrderBy(c => c.CompanyCode))
                {
                    Console.WriteLine("{0} (customer {1}): branches {2}; modules {3}", company.CompanyName, company.CustomerCode,
                        string.Join(", ", company.Branches.Select(b => b.Name)),
                        string.Join(", ", licenses.Where(l => l.CustomerCode == company.CustomerCode).Select(l => l.AppModule.Name)));
                }
            }
        }
    }
}
