using System.Data;
using System.Data.SqlClient;

namespace garsavan.Utility
{
    /// <summary>
    /// The older two-tier layer's data access. It runs through DbHelper, on the same connection
    /// string and provider; the SqlParameters only carry names and values.
    /// </summary>
    public class DBHelper
    {
        public static SqlParameter CreateParameter(string pName, object pValue)
        {
            return new SqlParameter(pName, pValue ?? System.DBNull.Value);
        }

        public static int ExecuteCommand(string Sql, params SqlParameter[] values)
        {
            return DbHelper.ExecuteCommand(Sql, values);
        }

        public static object GetScalar(string Sql, params SqlParameter[] values)
        {
            return DbHelper.ExecuteScalar(Sql, values);
        }

        public static DataTable GetReader(string Sql, params SqlParameter[] values)
        {
            return DbHelper.GetDataTable(Sql, values);
        }

        public static DataTable GetDataSet(string Sql, params SqlParameter[] values)
        {
            return DbHelper.GetDataTable(Sql, values);
        }
    }
}
