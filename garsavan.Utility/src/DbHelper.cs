using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace garsavan.Utility
{
    /// <summary>
    /// Data access to the shop's database. The connection string and its provider come from the
    /// connectionStrings entry "sqlserver"; connections, commands, parameters and adapters are made
    /// through DbProviderFactories, so the provider is a matter of configuration.
    /// </summary>
    public class DbHelper : IDisposable
    {
        private static readonly ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["sqlserver"];

        private static readonly DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);

        public static DbProviderFactory Factory
        {
            get { return factory; }
        }

        /// <summary>
        /// A new connection, closed.
        /// </summary>
        public static DbConnection CreateConnection()
        {
            DbConnection conn = Factory.CreateConnection();
            conn.ConnectionString = setting.ConnectionString;
            return conn;
        }

        public static DbParameter[] CreateParameter(List<SqlMetaData> list)
        {
            DbParameter[] ret = new DbParameter[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                ret[i] = Factory.CreateParameter();
                ret[i].ParameterName = list[i].ColName.StartsWith("@") ? list[i].ColName : "@" + list[i].ColName;
                ret[i].DbType = list[i].ColType;
                ret[i].Value = list[i].ColValue ?? DBNull.Value;
            }
            return ret;
        }

        /// <summary>
        /// A command on the connection with copies of the given parameters, which may belong to
        /// another command or come from another process.
        /// </summary>
        private static DbCommand CreateCommand(DbConnection conn, string sql, CommandType type, IEnumerable p)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = type;
            if (p != null)
            {
                foreach (DbParameter item in p)
                {
                    DbParameter copy = cmd.CreateParameter();
                    copy.ParameterName = item.ParameterName;
                    copy.DbType = item.DbType;
                    copy.Value = item.Value ?? DBNull.Value;
                    cmd.Parameters.Add(copy);
                }
            }
            return cmd;
        }

        private static DbDataAdapter Adapter(DbConnection conn, string sql, IEnumerable p)
        {
            DbDataAdapter adapter = Factory.CreateDataAdapter();
            adapter.SelectCommand = CreateCommand(conn, sql, CommandType.Text, p);
            return adapter;
        }

        public static DataSet GetDataSet(string sql)
        {
            DataSet ds = new DataSet();
            using (DbConnection conn = CreateConnection())
                Adapter(conn, sql, null).Fill(ds);
            return ds;
        }

        public static DataTable GetDataTable(string sql, params DbParameter[] p)
        {
            DataTable dt = new DataTable();
            using (DbConnection conn = CreateConnection())
                Adapter(conn, sql, p).Fill(dt);
            return dt;
        }

        public static int ExecuteCommand(string sql, params DbParameter[] p)
        {
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                return CreateCommand(conn, sql, CommandType.Text, p).ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string sql, params DbParameter[] p)
        {
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                return CreateCommand(conn, sql, CommandType.Text, p).ExecuteScalar();
            }
        }

        public static object GetSingleValue(string sql)
        {
            return ExecuteScalar(sql);
        }

        /// <summary>
        /// True when the "select count(1) ..." finds a row.
        /// </summary>
        public static bool Exists(string sql, params DbParameter[] p)
        {
            return Convert.ToInt32(ExecuteScalar(sql, p)) > 0;
        }

        public static DbDataReader ExecuteReader(string sql)
        {
            return ExecuteReader(sql, CommandType.Text);
        }

        /// <summary>
        /// The reader keeps its connection open until it is closed.
        /// </summary>
        public static DbDataReader ExecuteReader(string spName, CommandType type, params DbParameter[] p)
        {
            DbConnection conn = CreateConnection();
            try
            {
                conn.Open();
                return CreateCommand(conn, spName, type, p).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Runs the statements (key: SQL, value: its parameters) in one transaction. A failing
        /// statement, or one that affects no row, rolls the whole batch back.
        /// </summary>
        public static bool ExecuteCommandMoney(List<DictionaryEntry> list)
        {
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (DictionaryEntry item in list)
                    {
                        DbCommand cmd = CreateCommand(conn, item.Key.ToString(), CommandType.Text, (IEnumerable)item.Value);
                        cmd.Transaction = tran;
                        if (cmd.ExecuteNonQuery() <= 0)
                        {
                            tran.Rollback();
                            return false;
                        }
                    }
                    tran.Commit();
                    return true;
                }
                catch
                {
                    tran.Rollback();
                    return false;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
