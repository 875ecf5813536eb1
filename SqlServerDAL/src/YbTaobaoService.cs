/*
 * Reads and writes rows of the YbTaobao table through DBHelper, converting between rows and
 * EntYbTaobao objects that hold a TaobaoName, TaobaoPassword and DataType for each UserName.
 * Unlike a numeric key, UserName selects the rows that are deleted, updated or read back. An
 * insert appends a scope_identity query and returns the value it yields. Each method logs an
 * exception's message to the console and rethrows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;


namespace SqlServerDAL
{
    /// <summary>
    /// YbTaobao表数据访问类
    /// </summary>
    public static class YbTaobaoService
	{

		#region 基础方法

       /// <summary>
        ///添加一条数据
        /// </summary>
        public static int AddYbTaobao(EntYbTaobao ybTaobao)
        {
            // The appended scope_identity query returns the identity generated by this insert in
            // the same batch, which becomes the method's return value.
            string strSql = @"INSERT YbTaobao (UserName, TaobaoName, TaobaoPassword, DataType)VALUES (@UserName, @TaobaoName, @TaobaoPassword, @DataType)";

        	//获得自增ID
            strSql += " ; select scope_identity()";



		    try
			{

				// Parameters are bound by name, so each must match a placeholder in the INSERT
				// text exactly.
				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@UserName", ybTaobao.UserName) ,
                    DBHelper.CreateParameter("@TaobaoName", ybTaobao.TaobaoName) ,
                    DBHelper.CreateParameter("@TaobaoPassword", ybTaobao.TaobaoPassword) ,
                    DBHelper.CreateParameter("@DataType", ybTaobao.DataType) 
                };

				//执行
                int result = int.Parse(DBHelper.GetScalar(strSql, values).ToString());
                // int.Parse throws OverflowException for a value above 2,147,483,647, and a null
                // scalar throws at ToString; both are logged and rethrown below.
                return result;
			}
			catch (Exception e)
			{
                // Logs the message to standard output, then rethrows the same exception to the
                // caller.
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///删除一条数据
        /// </summary>
        public static void DeleteYbTaobao(EntYbTaobao ybTaobao)
        {
			 // Deletion goes by UserName only, so the entity needs just that field set.
			 DeleteYbTaobaoByUserName(ybTaobao.UserName);
        }

        public static void DeleteYbTaobaoByUserName(string userName )
        {
            // The DELETE removes every row with this UserName, so if a name appears more than
            // once, all of those rows go.
            string strSql = @"DELETE YbTaobao WHERE UserName = @UserName";

			try
			{

				SqlParameter[] values = new SqlParameter[]{
                        DBHelper.CreateParameter("@UserName", userName)
                     };

				// 执行
                DBHelper.ExecuteCommand(strSql , values );
			}
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///修改一条数据
        /// </summary>
        public static void ModifyYbTaobao(EntYbTaobao ybTaobao)
        {
            // UserName is the match key and is not itself changed; every row with that UserName
            // receives the same three new values.
            string strSql = @"UPDATE YbTaobao SET TaobaoName = @TaobaoName, TaobaoPassword = @TaobaoPassword, DataType = @DataType WHERE UserName = @UserName";

		    try
			{

				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@UserName", ybTaobao.UserName) ,
                    DBHelper.CreateParameter("@TaobaoName", ybTaobao.TaobaoName) ,
                    DBHelper.CreateParameter("@TaobaoPassword", ybTaobao.TaobaoPassword) ,
                    DBHelper.CreateParameter("@DataType", ybTaobao.DataType) 
                     };

				// 执行
				DBHelper.ExecuteCommand(strSql , values);





			}
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///获取所有数据
        /// </summary>
        public static IList<EntYbTaobao> GetAllYbTaobaos()
        {

            // This query has no parameters, so it uses the single-argument overload below.
            string strSql = "SELECT * FROM YbTaobao";
            return GetYbTaobaosBySql(strSql);
        }

        /// <summary>
        ///根据ID读取特定数据
        /// </summary>
        public static EntYbTaobao GetYbTaobaoByUserName(string userName )
        {

            string strSql = @"SELECT * FROM YbTaobao WHERE UserName = @UserName";

		    try
			{
				SqlParameter[] paras = new SqlParameter[]{
                        DBHelper.CreateParameter("@UserName", userName)
                     };

				//执行
				DataTable result = DBHelper.GetReader(strSql, paras);
				// No matching UserName returns null; if the name appears in several rows, only the
				// first returned row is loaded.
				if (result.Rows.Count == 0) return null;
				DataRow dr = result.Rows[0];

				EntYbTaobao t = new EntYbTaobao();
				t.LoadDataRow(dr);
				return t;

            }
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				throw e;
			}
        }

		//經過安全處理
		static IList<EntYbTaobao> GetYbTaobaosBySql(string safeSql)
        {
			// One entity is built per row in table order; an empty table yields an empty list, not
			// null.
			List<EntYbTaobao> list = new List<EntYbTaobao>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dt.Rows)
                {
                    EntYbTaobao t = new EntYbTaobao();
                    t.LoadDataRow(dr);//加载数据
					list.Add(t);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //多个参数
        static IList<EntYbTaobao> GetYbTaobaosBySql(string sql, params SqlParameter[] values)
        {
            // Same row mapping as above, with the caller's parameters passed to
            // DBHelper.GetDataSet.
            List<EntYbTaobao> list = new List<EntYbTaobao>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dt.Rows)
                {
                    EntYbTaobao t = new EntYbTaobao();
                    t.LoadDataRow(dr);//加载数据
					list.Add(t);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

		#endregion
    }
} 
