// Part of the SQL Server stand-in (see SqlServerFactory.cs): a connection to a SQLite file.
// While a thread holds a transaction, further connections that thread opens to the same file
// share it (their transactions become savepoints), as SQL Server would let them go on without
// waiting for the first transaction's locks.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace garsavan.Stubs
{
    public sealed class StandInConnection : DbConnection
    {
        [ThreadStatic]
        private static StandInConnection owner;
        private static readonly object creating = new object();

        private string connectionString = "";
        private string file;
        private string schema;
        private SqliteConnection inner;
        private bool shared;
        private int savepoints;

        internal SqliteConnection Inner { get { return inner; } }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                file = Path.GetFullPath(b["Data Source"].ToString());
                schema = b.ContainsKey("Schema") ? b["Schema"].ToString()
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql");
            }
        }

        /// <summary>
        /// Always empty in this stub, unlike SqlConnection, which names the current database.
        /// </summary>
        public override string Database { get { return ""; } }
        public override string DataSource { get { return file; } }
        public override string ServerVersion { get { return "stand-in"; } }

        public override ConnectionState State
        {
            get { return inner != null && inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        /// <summary>
        /// Does nothing in this stub, unlike SqlConnection, which switches to the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
        }

        public override void Open()
        {
            if (owner != null && owner.file == file && owner.State == ConnectionState.Open)
            {
                inner = owner.inner;
                shared = true;
                return;
            }
            lock (creating)
            {
                bool create = !File.Exists(file) || new FileInfo(file).Length == 0;
                inner = new SqliteConnection("Data Source=" + file);
                inner.Open();
                Execute("PRAGMA busy_timeout = 30000");
                if (create)
                    Schema.Create(inner, schema);
            }
        }

        public override void Close()
        {
            if (owner == this)
                owner = null;
            if (inner != null && !shared)
                inner.Close();
            inner = null;
        }

        internal void Execute(string sql)
        {
            using (SqliteCommand cmd = inner.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The isolation level asked for is ignored, and the transaction always reports
        /// Serializable; SqlConnection applies the level asked for, and ReadCommitted when none is
        /// given.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (shared)
                return new StandInTransaction(this, null, "sp" + (++savepoints));
            owner = this;
            return new StandInTransaction(this, inner.BeginTransaction(), null);
        }

        internal void EndTransaction()
        {
            if (owner == this)
                owner = null;
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        private readonly SqliteTransaction inner;
        private readonly string savepoint;

        internal StandInTransaction(StandInConnection connection, SqliteTransaction inner, string savepoint)
        {
            this.connection = connection;
            this.inner = inner;
            this.savepoint = savepoint;
            if (savepoint != null)
                connection.Execute("SAVEPOINT " + savepoint);
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }

        public override void Commit()
        {
            if (savepoint != null)
                connection.Execute("RELEASE " + savepoint);
            else
                inner.Commit();
            connection.EndTransaction();
        }

        public override void Rollback()
        {
            if (savepoint != null)
                connection.Execute("ROLLBACK TO " + savepoint + "; RELEASE " + savepoint);
            else
                inner.Rollback();
            connection.EndTransaction();
        }
    }
}
