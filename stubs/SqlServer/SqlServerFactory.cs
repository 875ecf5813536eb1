// Stand-in for SQL Server (System.Data.SqlClient): an ADO.NET provider, registered in a config's
// system.data/DbProviderFactories, that hands every statement on to SQLite through Mono.Data.Sqlite.
// It creates a new database file from db/schema.sql, rewrites the SQL Server forms the shop's SQL
// uses and runs the stored procedure "pagination" itself.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace garsavan.Stubs
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }
    }

    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }
}
