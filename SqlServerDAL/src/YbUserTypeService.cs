/*
 * Reads and writes rows of the YbUserType table through DBHelper, converting between rows and
 * EntYbUserType objects with a TypeName and a Level. Rows are selected by the integer TypeID for
 * update, delete and single-row reads. An insert leaves TypeID out and returns the scope_identity
 * value from the same batch. Each method logs an exception's message to the console and rethrows
 * it.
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
    /// YbUserType表数据访问类
    /// </summary>
    public static class YbUserTypeService
	{

		#region 基础方法

       /// <summary>
        ///添加一条数据
        /// </summary>
        public static int AddYbUserType(EntYbUserType ybUserType)
        {
            // Only TypeName and Level are inserted; TypeID is not supplied, and the scope_identity
            // query appended below returns the identity the insert generated.
            string strSql = @"INSERT YbUserType (TypeName, Level)VALUES (@TypeName, @Level)";

        	//获得自增ID
            strSql += " ; select scope_identity()";



		    try
			{

				// Two parameters, bound by name to the two VALUES placeholders.
				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@TypeName", ybUserType.TypeName) ,
                    DBHelper.CreateParameter("@Level", ybUserType.Level) 
                };

				//执行
                int result = int.Parse(DBHelper.GetScalar(strSql, values).ToString());
                // The parse assumes the scalar's text is an integer within int range; a larger
                // value throws OverflowException, which the catch logs and rethrows.
                return result;
			}
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///删除一条数据
        /// </summary>
        public static void DeleteYbUserType(EntYbUserType ybUserType)
        {
			 // Only TypeID is read from the entity; TypeName and Level do not affect the delete.
			 DeleteYbUserTypeByTypeID(ybUserType.TypeID);
        }

        public static void DeleteYbUserTypeByTypeID(int typeID )
        {
            // If no row has this TypeID, nothing is removed and no count is checked.
            string strSql = @"DELETE YbUserType WHERE TypeID = @TypeID";

			try
			{

				SqlParameter[] values = new SqlParameter[]{
                        DBHelper.CreateParameter("@TypeID", typeID)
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
        public static void ModifyYbUserType(EntYbUserType ybUserType)
        {
            // TypeID only selects the row; both TypeName and Level are overwritten from the
            // entity.
            string strSql = @"UPDATE YbUserType SET TypeName = @TypeName, Level = @Level WHERE TypeID = @TypeID";

		    try
			{

				// TypeID fills the WHERE placeholder, and the other two parameters supply the SET
				// values.
				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@TypeID", ybUserType.TypeID) ,
                    DBHelper.CreateParameter("@TypeName", ybUserType.TypeName) ,
                    DBHelper.CreateParameter("@Level", ybUserType.Level) 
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
        public static IList<EntYbUserType> GetAllYbUserTypes()
        {

            // This query has no parameters, so it uses the single-argument overload below.
            string strSql = "SELECT * FROM YbUserType";
            return GetYbUserTypesBySql(strSql);
        }

        /// <summary>
        ///根据ID读取特定数据
        /// </summary>
        public static EntYbUserType GetYbUserTypeByTypeID(int typeID )
        {

            string strSql = @"SELECT * FROM YbUserType WHERE TypeID = @TypeID";

		    try
			{
				SqlParameter[] paras = new SqlParameter[]{
                        DBHelper.CreateParameter("@TypeID", typeID)
                     };

				//执行
				DataTable result = DBHelper.GetReader(strSql, paras);
				// An unknown TypeID returns null rather than throwing; only the first matching row
				// is loaded.
				if (result.Rows.Count == 0) return null;
				DataRow dr = result.Rows[0];

				EntYbUserType t = new EntYbUserType();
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
		static IList<EntYbUserType> GetYbUserTypesBySql(string safeSql)
        {
			// One entity is built per row in table order; an empty table yields an empty list, not
			// null.
			List<EntYbUserType> list = new List<EntYbUserType>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dt.Rows)
                {
                    EntYbUserType t = new EntYbUserType();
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
        static IList<EntYbUserType> GetYbUserTypesBySql(string sql, params SqlParameter[] values)
        {
            // Same mapping as the overload above, with the caller's parameters passed to
            // DBHelper.GetDataSet.
            List<EntYbUserType> list = new List<EntYbUserType>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dt.Rows)
                {
                    EntYbUserType t = new EntYbUserType();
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
