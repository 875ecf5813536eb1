// Part of the SQL Server stand-in (see SqlServerFactory.cs): a command whose SQL Server text is
// rewritten for SQLite before it runs, and which runs the stored procedure "pagination".
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Mono.Data.Sqlite;

namespace garsavan.Stubs
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private StandInConnection connection;

        public override string CommandText { get; set; }
        /// <summary>
        /// Kept but never handed to the SQLite command, unlike SqlCommand, which applies its
        /// timeout to each statement it runs.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        /// <summary>
        /// Also never handed on, so nothing ties the command to the connection's transaction,
        /// unlike SqlCommand, which throws when its connection has a pending transaction the
        /// command lacks.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqliteParameter();
        }

        private SqliteCommand Ready()
        {
            inner.Connection = connection.Inner;
            inner.CommandText = CommandType == CommandType.StoredProcedure ? Procedure(CommandText) : Translator.Translate(CommandText);
            return inner;
        }

        public override int ExecuteNonQuery()
        {
            return Ready().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Ready().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Ready().ExecuteReader(behavior);
        }

        /// <summary>
        /// pagination(@tblname, @strGetFields, @fldName, @PageSize, @PageIndex (from 1),
        /// @OrderType (0 ascending, else descending), @strWhere (no "where")): the page's rows,
        /// then the number of all rows that match.
        /// </summary>
        private string Procedure(string name)
        {
            if (!name.Trim().Equals("pagination", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("stored procedure " + name);
            string where = Value("@strWhere");
            where = where.Trim().Length > 0 ? " where " + where : "";
            string order = Value("@fldName").Trim().Length > 0
                ? " order by " + Value("@fldName") + (Value("@OrderType") == "0" ? " asc" : " desc") : "";
            StringBuilder sql = new StringBuilder();
            sql.Append("select " + Value("@strGetFields") + " from " + Value("@tblname") + where + order);
            sql.Append(" limit @PageSize offset (@PageIndex - 1) * @PageSize;");
            sql.Append("select count(*) from " + Value("@tblname") + where);
            return Translator.Translate(sql.ToString());
        }

        private string Value(string name)
        {
            int i = inner.Parameters.IndexOf(name);
            return i < 0 || inner.Parameters[i].Value == null ? "" : inner.Parameters[i].Value.ToString();
        }
    }
}
