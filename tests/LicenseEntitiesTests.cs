/*
 * Each test deletes its SQLite file, creates the schema through LicenseEntities, saves a small
 * graph in one context and checks it from a fresh one, so nothing is read back from the first
 * context's cache. Contexts built from a connection string need Include for related rows and an
 * explicit Modified mark for edits, while the parameterless context loads related rows on access
 * and notices edits itself.
 */
namespace DAL.License.Tests
{
    using System;
    using System.Data.Entity;
    using System.IO;
    using System.Linq;
    using Xunit;

    public class LicenseEntitiesTests
    {
        private static string NewDatabase(string file)
        {
            // File.Delete does not throw when the file is missing, so the first run and later runs
            // both start from no file.
            File.Delete(file);
            return "Data Source=" + file;
        }

        [Fact]
        public void ConnectionStringContextNeedsIncludeAndMarkedEdits()
        {
            var connectionString = NewDatabase("companies.db");
            using (var db = new LicenseEntities(connectionString))
            {
                db.Database.Create();
                db.Companies.Add(new Company { CompanyName = "Acme", Branches = { new Branch { Name = "Cairo" }, new Branch { Name = "Giza" } } });
                db.SaveChanges();
            }
            using (var db = new LicenseEntities(connectionString))
            {
                // Without Include the branches collection stays empty, even though two branches
                // were saved.
                Assert.Empty(db.Companies.Single().Branches);
                var company = db.Companies.Include(c => c.Branches).Single();
                Assert.Equal(new[] { "Cairo", "Giza" }, company.Branches.Select(b => b.Name).OrderBy(n => n));
                company.CompanyName = "Acme Ltd";
                // SaveChanges does not see the rename and writes nothing, returning 0; once the
                // entry is marked Modified it writes the one company row.
                Assert.Equal(0, db.SaveChanges());
                db.Entry(company).State = EntityState.Modified;
                Assert.Equal(1, db.SaveChanges());
            }
            using (var db = new LicenseEntities(connectionString))
            {
                Assert.Equal("Acme Ltd", db.Companies.Single().CompanyName);
            }
        }

        [Fact]
        public void NamedConnectionLoadsLazilyAndDetectsEdits()
        {
            // The file is only deleted here; the returned connection string goes unused because
            // the parameterless context takes its connection by name.
            NewDatabase("named.db");
            using (var db = new LicenseEntities())
            {
                db.Database.Create();
                db.Companies.Add(new Company { CompanyName = "Acme", Branches = { new Branch { Name = "Cairo" } } });
                db.SaveChanges();
            }
            using (var db = new LicenseEntities())
            {
                var company = db.Companies.Single();
                // The branch loads on first access, with no Include.
                Assert.Equal("Cairo", company.Branches.Single().Name);
                company.CompanyName = "Acme Ltd";
                // The rename is detected without marking the entry, so one row is written.
                Assert.Equal(1, db.SaveChanges());
            }
            using (var db = new LicenseEntities())
            {
                Assert.Equal("Acme Ltd", db.Companies.Single().CompanyName);
            }
        }

        [Fact]
        public void ModulesAreLicensedToCustomersAndBranches()
        {
            var connectionString = NewDatabase("modules.db");
            using (var db = new LicenseEntities(connectionString))
            {
                db.Database.Create();
                // Customer code 7 ties the company to the licence below, and the branch licence
                // points at this company's own branch object, so both refer to the same new
                // branch.
                var company = new Company { CustomerCode = 7, Branches = { new Branch { Name = "Cairo" } } };
                var module = new AppModule { Name = "Payroll" };
                module.CustomerModuleLicenses.Add(new CustomerModuleLicense { CustomerCode = 7, IsLicensed = true, LicenseNumber = "L-1" });
                module.AppModuleBranches.Add(new AppModuleBranch { Branch = company.Branches.Single(), IsLicensed = true });
                // Adding the company and the module also adds the licences and branch they reach,
                // and one SaveChanges inserts them all.
                db.Companies.Add(company);
                db.AppModules.Add(module);
                db.SaveChanges();
            }
            using (var db = new LicenseEntities(connectionString))
            {
                // Include fills AppModule so its Name can be read after the query.
                var license = db.CustomerModuleLicenses.Include(l => l.AppModule).Single(l => l.CustomerCode == 7);
                Assert.Equal("Payroll", license.AppModule.Name);
                Assert.Equal("L-1", license.LicenseNumber);
                var branchLicense = db.AppModuleBranches.Include(l => l.AppModule).Include(l => l.Branch).Single();
                Assert.Equal("Payroll", branchLicense.AppModule.Name);
                Assert.Equal("Cairo", branchLicense.Branch.Name);
            }
        }

        [Fact]
        public void SecurityUsersKeepNullableFlags()
        {
            var connectionString = NewDatabase("users.db");
            using (var db = new LicenseEntities(connectionString))
            {
                db.Database.Create();
                db.SecurityUsers.Add(new SecurityUser { UserName = "a", IsActive = true, IsAdmin = null });
                db.SecurityUsers.Add(new SecurityUser { UserName = "b", IsActive = false, IsAdmin = true });
                db.SecurityUsers.Add(new SecurityUser { UserName = "c", IsActive = null, IsAdmin = false });
                db.SaveChanges();
            }
            using (var db = new LicenseEntities(connectionString))
            {
                var users = db.SecurityUsers.OrderBy(u => u.UserName).ToList();
                // Sorting by UserName gives a, b, c, so IsActive reads true, false, null and
                // IsAdmin reads null, true, false, with nulls kept apart from false.
                Assert.Equal(new bool?[] { true, false, null }, users.Select(u => u.IsActive));
                Assert.Equal(new bool?[] { null, true, false }, users.Select(u => u.IsAdmin));
                // IsAdmin == true matches only b: the null of a and the false of c both fail the
                // comparison.
                Assert.Equal("b", db.SecurityUsers.Single(u => u.IsAdmin == true).UserName);
            }
        }

        [Fact]
        public void HistorySnapshotsKeepAuthorAndDate()
        {
            var connectionString = NewDatabase("history.db");
            var created = new DateTime(2026, 12, 14, 9, 30, 0);
            // CompanyCode 1 and BranchId 2 are stored as plain values; no company or branch is
            // added for them.
            var companyHistory = new CompanyTransactionHistory { CompanyCode = 1, CompanyName = "Acme", CreatedBy = 5, CreatedDate = created };
            var branchHistory = new BranchTransactionHistory { BranchId = 2, Name = "Cairo", CreatedBy = 6, CreatedDate = created };
            using (var db = new LicenseEntities(connectionString))
            {
                db.Database.Create();
                db.CompanyTransactionHistories.Add(companyHistory);
                db.BranchTransactionHistories.Add(branchHistory);
                db.SaveChanges();
            }
            using (var db = new LicenseEntities(connectionString))
            {
                // The generated keys are read from the objects the first context saved, which
                // SaveChanges filled in.
                var company = db.CompanyTransactionHistories.Find(companyHistory.CompanyTransactionHistoryId);
                // Comparing object arrays checks name, author and date element by element, so the
                // date must come back with its time of day.
                Assert.Equal(new object[] { "Acme", 5, created }, new object[] { company.CompanyName, company.CreatedBy, company.CreatedDate });
                var branch = db.BranchTransactionHistories.Find(branchHistory.BranchTransactionHistoryId);
                Assert.Equal(new object[] { "Cairo", 6, created }, new object[] { branch.Name, branch.CreatedBy, branch.CreatedDate });
            }
        }

        [Fact]
        public void NewsIsFoundByDateRangeWithItsCustomers()
        {
            var connectionString = NewDatabase("news.db");
            using (var db = new LicenseEntities(connectionString))
            {
                db.Database.Create();
                db.News.Add(new News { Name = "Old", FromDate = new DateTime(2026, 11, 1), ToDate = new DateTime(2026, 11, 30), AllCustomers = true });
                // The second item carries customers 7 and 8 through NewsCustomers, saved with it;
                // the first has none and is marked for all customers.
                db.News.Add(new News { Name = "Release", FromDate = new DateTime(2026, 12, 1), ToDate = new DateTime(2026, 12, 31), NewsCustomers = { new NewsCustomer { CustomerCode = 7 }, new NewsCustomer { CustomerCode = 8 } } });
                db.SaveChanges();
            }
            using (var db = new LicenseEntities(connectionString))
            {
                var day = new DateTime(2026, 12, 14);
                // The chosen day lies after the first item's range ends and inside the second's,
                // so Single finds exactly one; a day in both ranges or in neither would make it
                // throw.
                var news = db.News.Include(n => n.NewsCustomers).Single(n => n.FromDate <= day && n.ToDate >= day);
                Assert.Equal("Release", news.Name);
                Assert.Equal(new[] { 7, 8 }, news.NewsCustomers.Select(c => c.CustomerCode).OrderBy(c => c));
            }
        }
    }
}
