// Stand-in for SQL Server, which doesn't run here: SQLite keeps the rows under the provider name
// System.Data.SqlClient, and the SQL Server model of LicenseEntities loads as it is.
namespace Stubs
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.SqlServer;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;
    using System.Linq;

    /// <summary>
    /// Registers the stand-in for System.Data.SqlClient; a caller names it in its config's
    /// entityFramework section (codeConfigurationType).
    /// </summary>
    public class SqlServerStandIn : DbConfiguration
    {
        public SqlServerStandIn()
        {
            SetProviderFactory("System.Data.SqlClient", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SqlClient", new SqlServerOnSqlite());
        }
    }

    /// <summary>
    /// Answers with SQL Server's provider manifest and makes its commands with SQLite's services.
    /// </summary>
    public class SqlServerOnSqlite : DbProviderServices
    {
        private static readonly DbProviderServices Sqlite =
            (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));
        private static readonly DbProviderManifest SqliteManifest = Sqlite.GetProviderManifest("ISO8601");

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return Sqlite.CreateCommandDefinition(SqliteManifest, commandTree);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return Convert.ToInt64(Execute(connection, "SELECT count(*) FROM sqlite_master WHERE type = 'table'")) > 0;
        }

        /// <summary>
        /// One table per store entity set, its identity key an INTEGER PRIMARY KEY.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            foreach (var set in storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()))
            {
                var columns = set.ElementType.Properties.Select(p => string.Format("\"{0}\" {1}", p.Name,
                    p.IsStoreGeneratedIdentity ? "INTEGER PRIMARY KEY" : p.TypeUsage.EdmType.Name.Replace("(max)", "")));
                Execute(connection, string.Format("CREATE TABLE \"{0}\" ({1})", set.Table ?? set.Name, string.Join(", ", columns)));
            }
        }

        private static object Execute(DbConnection connection, string sql)
        {
            var opened = connection.State != ConnectionState.Open;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }
    }
}
