/*
 * Static helpers that run SQL against an OLE DB database named by the "addaccess" connection
 * string, all sharing one lazily opened connection kept in a static field. Each query method
 * builds a command on that shared connection, attaches the caller's parameters, and returns an
 * affected-row count, a single value or a DataTable. GetInput instead reads the first sheet of an
 * Excel workbook through the Jet provider on its own short-lived connection. ExecuteCommandMoney
 * runs a list of statements in one transaction and commits only when every statement affects at
 * least one row.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Windows.Forms;

namespace garsavan.Utility
{
    public class DBHelperAccess
    {
        /// <summary>   
        /// 获得一个连接   
        /// </summary>   
        static OleDbConnection connection;
        /// <summary>
        /// The connection is created and opened on first access and reused after that. A Closed
        /// connection is reopened, and a Broken one is closed and then reopened. Any other state,
        /// such as Open or Executing, is returned unchanged.
        /// </summary>
        public static OleDbConnection Connection
        {
            get
            {
                // The setting is read on every access but is only used when the connection is
                // first created. If the "addaccess" entry is absent, the indexer yields null and
                // ToString throws.
                string constr = ConfigurationManager.ConnectionStrings["addaccess"].ToString();
                if (connection == null)
                {
                    connection = new OleDbConnection(constr);
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Broken)
                {
                    // A Broken connection has to be closed before Open can be called on it again.
                    connection.Close();
                    connection.Open();
                }
                return connection;
            }
        }
        /// <summary>    
        /// 根据参数值创建参数   
        /// </summary>    
        /// <param name="pName">参数名</param>    
        /// <param name="pValue">参数值</param>     
        /// <returns></returns>    
        public static OleDbParameter CreateParameter(string pName, object pValue)
        {
            OleDbParameter param = new OleDbParameter();
            param.ParameterName = pName;
            // Null becomes DBNull.Value so that the statement receives a database NULL.
            if (pValue == null)
            {
                param.Value = DBNull.Value;
            }
            else
            {
                param.Value = pValue;
            }
            return param;
        }
        /// <summary>   
        /// 更新、插入、删除   
        /// </summary>   
        /// <param name="Sql">要执行的sql</param>   
        /// <param name="values">sql语句中的参数数组</param>   
        /// <returns>受影响的行数</returns>   
        public static int ExecuteCommand(string Sql, params OleDbParameter[] values)
        {
            OleDbCommand cmd = new OleDbCommand(Sql, Connection);
            // OLE DB binds text-command parameters by position, so the order of values must match
            // the order of the ? placeholders in Sql.
            cmd.Parameters.AddRange(values);
            return cmd.ExecuteNonQuery();
        }
        /// <summary>   
        /// 返回一个单值结果   
        /// </summary>   
        /// <param name="Sql">要执行的sql</param>   
        /// <param name="values">sql语句中的参数数组</param>   
        /// <returns>执行结果</returns>   
        public static object GetScalar(string Sql, params OleDbParameter[] values)
        {
            OleDbCommand cmd = new OleDbCommand(Sql, Connection);
            cmd.Parameters.AddRange(values);
            return cmd.ExecuteScalar();
        }
        /// <summary>   
        /// 通过DataReader读取单表，返回DataTable   
        /// </summary>   
        /// <param name="Sql">要执行的sql</param>   
        /// <param name="values">sql语句中的参数数组</param>   
        /// <returns>单表的DataTable对象</returns>   
        public static DataTable GetReader(string Sql, params OleDbParameter[] values)
        {
            OleDbCommand cmd = new OleDbCommand(Sql, Connection);
            cmd.Parameters.AddRange(values);
            OleDbDataReader reader = cmd.ExecuteReader();
            DataTable dt = new DataTable();
            // Load pulls the schema and every row into the table before the reader is closed, so
            // the shared connection is free for the next command.
            dt.Load(reader);
            reader.Close();
            return dt;
        }

        //返回DataTable数据格式
        public static DataTable GetDataSet(string Sql, params OleDbParameter[] values)
        {
            DataSet ds = new DataSet();
            OleDbCommand cmd = new OleDbCommand(Sql, Connection);
            cmd.Parameters.AddRange(values);
            OleDbDataAdapter sda = new OleDbDataAdapter(cmd);
            sda.Fill(ds);
            // Fill names its tables Table, Table1 and so on. Only the first result set is
            // returned, and a statement that yields none makes Tables[0] throw.
            return ds.Tables[0];
        }
        public static DataTable GetInput(string fileName)
        {
            DataTable dtSheet = garsavan.Utility.Util.GetExcelTableName(fileName);
            string[] tables = new string[dtSheet.Rows.Count];

            for (int i = 0; i < dtSheet.Rows.Count; i++)
            {
                tables[i] = dtSheet.Rows[i]["Table_Name"].ToString();
            }
            DataTable output = new DataTable();
            try
            {
                OleDbConnectionStringBuilder o = new OleDbConnectionStringBuilder();
                o.DataSource = fileName;
                // Jet 4.0 with "Excel 8.0" extended properties reads workbooks in the .xls format.
                o.Provider = "Microsoft.Jet.OLEDB.4.0";
                o.Add("Extended Properties", "Excel 8.0");
                using (OleDbConnection conn = new OleDbConnection(o.ConnectionString))
                {
                    DataSet ds = new DataSet();
                    // Only the first sheet name returned by GetExcelTableName is queried. A
                    // workbook with no sheets makes Rows[0] throw here, and the exception is
                    // printed and rethrown.
                    string sql = "Select * from [" + dtSheet.Rows[0]["Table_Name"].ToString() + "]";
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    conn.Open();
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        // The result is stored as "Sheet1" whatever the real sheet is called,
                        // which is why the next line looks it up by that name.
                        ds.Load(dr, LoadOption.OverwriteChanges, new string[] { "Sheet1" });
                        output = ds.Tables["Sheet1"];
                    }
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

            return output;
        }
        ///<summary>
        ///事务批量处理多条SQL语句
        ///</summary>
        ///<param name="SqlList">SQL语句与参数数组的键值对列表</param>
        ///<returns>成功true 失败是false</returns>
        public static bool ExecuteCommandMoney(List<DictionaryEntry> SqlList)
        {
            bool result = true;
            // The transaction belongs to the shared connection, and each command below obtains
            // that same instance through Connection.
            OleDbTransaction tran = Connection.BeginTransaction();
            try
            {
                foreach (DictionaryEntry item in SqlList)
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = Connection;
                    cmd.CommandText = item.Key.ToString();
                    // Each entry's Value must be an OleDbParameter[] or null. Any other type
                    // throws InvalidCastException, which is caught and leads to a rollback.
                    OleDbParameter[] cmdParms = (OleDbParameter[])item.Value;
                    if (cmdParms != null)
                    {
                        if (cmdParms.Length > 0)
                        {
                            foreach (OleDbParameter parameter in cmdParms)
                            {
                                cmd.Parameters.Add(parameter);
                            }
                        }
                    }
                    // OLE DB refuses to run a command on a connection with a pending transaction
                    // unless that transaction is assigned to the command.
                    cmd.Transaction = tran;

                    // A statement that affects no rows marks the batch as failed, but the loop
                    // goes on to run the rest. For example, counts of 1, 0 and 2 give false, and
                    // all three statements are rolled back.
                    if (cmd.ExecuteNonQuery() <= 0)
                    {
                        result = false;
                    }
                }
            }
            catch (System.Exception e)
            {
                result = false;
                string ErrInfo = e.Message;
            }
            finally
            {
                // Exactly one outcome is applied in finally: a rollback after any zero-row
                // statement or exception, otherwise a commit.
                if (result == false)
                {
                    tran.Rollback();
                }
                else
                {
                    tran.Commit();
                }
            }
            return result;
        }
    }
}
