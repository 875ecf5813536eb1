/*
 * Reads and writes rows of the YbAgent table through the shared DBHelper class, converting between
 * rows and EntYbAgent objects. An insert returns the new identity value by appending a
 * scope_identity query to the same batch. Updates, deletes and single-row reads all select the row
 * by Id. Reads turn each DataRow into an entity with LoadDataRow. Each method writes an
 * exception's message to the console and then rethrows it, so callers still see the failure.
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
    /// YbAgent表数据访问类
    /// </summary>
    public static class YbAgentService
	{

		#region 基础方法

       /// <summary>
        ///添加一条数据
        /// </summary>
        public static int AddYbAgent(EntYbAgent ybAgent)
        {
            // Id is not in the column list, so the table supplies it; the scope_identity query
            // appended below returns that value from the same batch.
            string strSql = @"INSERT YbAgent (AddUser, UserName, UserTypeID, Money, AddDate)VALUES (@AddUser, @UserName, @UserTypeID, @Money, @AddDate)";

        	//获得自增ID
            strSql += " ; select scope_identity()";



		    try
			{

				// These are matched to the SQL placeholders by name, so their order here need not
				// follow the column order in the statement.
				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@UserTypeID", ybAgent.UserTypeID) ,
                    DBHelper.CreateParameter("@AddUser", ybAgent.AddUser) ,
                    DBHelper.CreateParameter("@UserName", ybAgent.UserName) ,
                    DBHelper.CreateParameter("@Money", ybAgent.Money) ,
                    DBHelper.CreateParameter("@AddDate", ybAgent.AddDate) 
                };

				//执行
                int result = int.Parse(DBHelper.GetScalar(strSql, values).ToString());
                // The scalar's text is parsed with int.Parse, so an identity above 2,147,483,647
                // throws OverflowException, and a null scalar would throw at ToString; either one
                // reaches the catch below.
                return result;
			}
			catch (Exception e)
			{
                // The message goes to standard output and the same exception object is rethrown,
                // so callers must still handle the failure.
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///删除一条数据
        /// </summary>
        public static void DeleteYbAgent(EntYbAgent ybAgent)
        {
			 // Only the entity's Id is read; its other fields have no effect on what is deleted.
			 DeleteYbAgentById(ybAgent.Id);
        }

        public static void DeleteYbAgentById(long id )
        {
            // If no row has this Id, the DELETE removes nothing, and the affected-row count is not
            // checked here.
            string strSql = @"DELETE YbAgent WHERE Id = @Id";

			try
			{

				SqlParameter[] values = new SqlParameter[]{
                        DBHelper.CreateParameter("@Id", id)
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
        public static void ModifyYbAgent(EntYbAgent ybAgent)
        {
            // Every column except Id is overwritten from the entity, so any field left at its
            // default is written as that default; Id only selects the row.
            string strSql = @"UPDATE YbAgent SET UserTypeID = @UserTypeID, AddUser = @AddUser, UserName = @UserName, Money = @Money, AddDate = @AddDate WHERE Id = @Id";

		    try
			{

				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@Id", ybAgent.Id) ,
                    DBHelper.CreateParameter("@UserTypeID", ybAgent.UserTypeID) ,
                    DBHelper.CreateParameter("@AddUser", ybAgent.AddUser) ,
                    DBHelper.CreateParameter("@UserName", ybAgent.UserName) ,
                    DBHelper.CreateParameter("@Money", ybAgent.Money) ,
                    DBHelper.CreateParameter("@AddDate", ybAgent.AddDate) 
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
        public static IList<EntYbAgent> GetAllYbAgents()
        {

            // This query has no parameters, so it uses the single-argument overload; rows come
            // back in whatever order the server returns them.
            string strSql = "SELECT * FROM YbAgent";
            return GetYbAgentsBySql(strSql);
        }

        /// <summary>
        ///根据ID读取特定数据
        /// </summary>
        public static EntYbAgent GetYbAgentById(long id )
        {

            string strSql = @"SELECT * FROM YbAgent WHERE Id = @Id";

		    try
			{
				SqlParameter[] paras = new SqlParameter[]{
                        DBHelper.CreateParameter("@Id", id)
                     };

				//执行
				DataTable result = DBHelper.GetReader(strSql, paras);
				// A missing Id yields null rather than an exception; if several rows matched, only
				// the first would be loaded.
				if (result.Rows.Count == 0) return null;
				DataRow dr = result.Rows[0];

				EntYbAgent t = new EntYbAgent();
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
		static IList<EntYbAgent> GetYbAgentsBySql(string safeSql)
        {
			// Builds one new entity per DataRow in table order; an empty result gives an empty
			// list, not null.
			List<EntYbAgent> list = new List<EntYbAgent>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dt.Rows)
                {
                    EntYbAgent t = new EntYbAgent();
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
        static IList<EntYbAgent> GetYbAgentsBySql(string sql, params SqlParameter[] values)
        {
            // Maps rows exactly as the overload above does, but passes the given parameters
            // through to DBHelper.GetDataSet along with the SQL.
            List<EntYbAgent> list = new List<EntYbAgent>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dt.Rows)
                {
                    EntYbAgent t = new EntYbAgent();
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
