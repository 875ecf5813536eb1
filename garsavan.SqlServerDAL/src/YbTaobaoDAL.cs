/*
 * Reads and writes rows of the YbTaobao table, mapping the columns UserName, TaobaoName,
 * TaobaoPassword and DataType onto EntYbTaobao, with UserName as the lookup key. The read methods
 * build SQL text, run it through the static DbHelper, and copy each non-null column into a new
 * entity. The write methods pass entity.ChangeProperty to SqlBuilder.BuilderSQL with the codes
 * "ADD", "EDIT" or "DEL". Add and Update touch the database only when TaobaoPassword is longer
 * than 16 characters. MyUpdate runs caller-written SET text directly, and the T-prefixed methods
 * return built statements for the caller to run later. Filter, order and column strings from the
 * caller go into the SQL text exactly as given.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System;
using System.Data;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:YbTaobaoDAL
    /// </summary>
	public class YbTaobaoDAL:IYbTaobaoDAL
	{
		#region 数据库执行
		/// <summary>
		/// 获得数据列表
		/// </summary>
		/// <returns></returns>
		public DataSet GetDataSet(string sql)
		{
			
			// The sql text goes to DbHelper unchanged, so the caller owns the whole statement.
			return DbHelper.GetDataSet(sql);
		}
		#endregion

		#region 基本方法

            #region 增删改查
                /// <summary>
                /// 是否存在该记录
                /// </summary>
                public bool Exists(string userName)
                {
                    // userName is bound as @userName, while the table name and column are fixed
                    // text; DbHelper.Exists turns the count into the result.
                    StringBuilder strSql=new StringBuilder();
                    strSql.Append("select count(1) from YbTaobao");
                    strSql.Append(" where ");
                    strSql.Append("userName=@userName");
                    List<SqlMetaData> parameters = new List<SqlMetaData>()
                    {   
				         new SqlMetaData("@userName", DbType.String, true)			
                     };
                    parameters[0].ColValue = userName;
                    bool blResult = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(parameters));
                    DbHelper dbhelper = new DbHelper();
                    dbhelper.Dispose();
                    return blResult;
                }
                /// <summary>
                /// 增加一条数据
                /// </summary>
                public bool Add(EntYbTaobao entity)
                {
                    // The result is true only when the insert reports more than zero affected
                    // rows. Each rejected case gives the same false.
                    bool blResult = false;
                    // TaobaoPassword must not be null, or this line throws. Its length must be
                    // over 16 characters: a 16-character value returns false without touching the
                    // database, while a 17-character value goes on to the insert.
                    if(entity.TaobaoPassword.Length > 16)
                    {
                        string sqlString = string.Empty;
                        // ChangeProperty must be null or a List<SqlMetaData>. Any other type
                        // throws here, outside the try block.
                        List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
                        DbParameter[] Dpar = null;
                        if (list != null)
                        {
                            sqlString = SqlBuilder.BuilderSQL(list, "ADD", "YbTaobao", out Dpar);
                            try
                            {
                                // Database exceptions are caught and turned into false, and their
                                // details are lost.
                                int integerResult = DbHelper.ExecuteCommand(sqlString, Dpar);
                                if (integerResult > 0) blResult = true;
                            }
                            catch
                            {
                                blResult = false;
                            }
                        }
                        else
                        {
                            blResult = false;
                        }
                    }
			return blResult;
		}
        //更新一条数据
        public bool MyUpdate(string strWhere)
        {
            // The argument is the text that follows "set", not a where clause. For example,
            // "DataType=1 where UserName='a'" builds " update YbTaobao set DataType=1 where
            // UserName='a'". Without a where in that text, every row of the table is updated.
            bool blResult = false;
            string sql = " update YbTaobao set ";
            sql += strWhere;
            try
            {
                int integerResult = DbHelper.ExecuteCommand(sql.ToString());
                if (integerResult > 0) blResult = true;
            }
            catch
            {
                blResult = false;
            }
            return blResult;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbTaobao entity)
		{
			bool blResult = false;
			// This is the same password-length guard as in Add. A value of 16 characters or fewer,
			// or a null one that throws, stops the update before any SQL is built.
			if(entity.TaobaoPassword.Length > 16)
			{
				string sqlString = string.Empty;
				List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
				DbParameter[] Dpar = null;
				if (list != null)
				{
					sqlString = SqlBuilder.BuilderSQL(list, "EDIT", "YbTaobao",out Dpar);
					try
					{
						int integerResult = DbHelper.ExecuteCommand(sqlString.ToString(),Dpar);
						if(integerResult > 0)blResult = true;
					}
					catch
					{
						blResult =  false;
					}
				}
				else
				{
					blResult = false;
				}
			}
			return blResult;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public bool Delete(EntYbTaobao entity)
		{
			// Unlike Add and Update, Delete checks no password length; it depends only on the
			// ChangeProperty list being non-null.
			bool blResult = false;
			string sqlString = string.Empty;
		    List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
		    DbParameter[] Dpar = null;
		    if (list != null)
		    {
		        sqlString = SqlBuilder.BuilderSQL(list, "DEL", "YbTaobao", out Dpar);
		        try
		        {
		            int integerResult = DbHelper.ExecuteCommand(sqlString.ToString(), Dpar);
		            if (integerResult > 0) blResult = true;
		        }
		        catch
		        {
		            blResult = false;
		        }
		    }
		    else
		    {
		        blResult = false;
		    }
		    return blResult;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbTaobao GetEntity(string userName)
		{

            // This selects the whole row by the bound @userName, and only row 0 is used.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbTaobao ");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");
            List<SqlMetaData> parameters = new List<SqlMetaData>()
            {   
				 new SqlMetaData("@userName", DbType.String, true)			
         };
            parameters[0].ColValue = userName;
            EntYbTaobao model = new EntYbTaobao();
            DataTable dt = null;
            // A failed query leaves dt null. The method then returns null, the same as when no
            // user matches.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parameters));
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch 
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // A column is copied only when it is not DBNull; otherwise the property keeps the
                // default from new EntYbTaobao().
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                
                if (!Convert.IsDBNull(dt.Rows[0]["TaobaoName"]))
                {
                    model.TaobaoName = Convert.ToString(dt.Rows[0]["TaobaoName"]);
                }
                
                if (!Convert.IsDBNull(dt.Rows[0]["TaobaoPassword"]))
                {
                    model.TaobaoPassword = Convert.ToString(dt.Rows[0]["TaobaoPassword"]);
                }
                
                if (!Convert.IsDBNull(dt.Rows[0]["DataType"]))
                {
                    // DataType is converted with Convert.ToInt32, which accepts any convertible
                    // stored number.
                    model.DataType = Convert.ToInt32(dt.Rows[0]["DataType"]);
                }
                
                // The table is disposed only on this path, where a row was found.
                dt.Dispose();
                return model;
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 得到对象实体列表 表。YbTaobao
		/// </summary>
		public List<EntYbTaobao> GetList(int intTop, string strWhere, string strOrderBy)
		{
            StringBuilder strSql = new StringBuilder();
            // An intTop of 0 or less drops the top clause. strWhere and strOrderBy are appended
            // verbatim after " where " and " order by ", and each is skipped when null or empty.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }

            strSql.Append(" from YbTaobao ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbTaobao> lista = new List<EntYbTaobao>();
            // There is no try here, so query errors reach the caller; the using block disposes the
            // reader.
            using (System.Data.Common.DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbTaobao model = new EntYbTaobao();
                    // Columns are read by ordinal, so select * must return UserName, TaobaoName,
                    // TaobaoPassword and DataType in that order. GetInt32 throws if DataType is
                    // stored as any type other than int.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.TaobaoName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.TaobaoPassword = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.DataType = dr.GetInt32(3);
                    }

                    lista.Add(model);
                }
                dr.Close();
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            return lista;
        }
		/// <summary>
        /// 得到 对象实体 分页数据GetListByPage
		/// </summary>
        public  List<EntYbTaobao> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Seven named parameters go to the stored procedure "pagination": table, field list
            // "*", sort field, page size, page index, order type and raw where text.
            List<SqlMetaData> parameters = new List<SqlMetaData>();
            SqlMetaData p = new SqlMetaData("@tblname", "YbTaobao", DbType.String, false);
            parameters.Add(p);
            p = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            parameters.Add(p);
            p = new SqlMetaData("@fldName", sortField, DbType.String, false);
            parameters.Add(p);
            p = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            parameters.Add(p);
            p = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            parameters.Add(p);
            p = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            parameters.Add(p);
            p = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            parameters.Add(p);

            List<EntYbTaobao> lista = new List<EntYbTaobao>();
            using (System.Data.Common.DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parameters)))
            {
                // total is 0 unless the second result set supplies a count.
                total = 0;
                while (dr.Read())
                {
                    EntYbTaobao model = new EntYbTaobao();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.TaobaoName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.TaobaoPassword = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.DataType = dr.GetInt32(3);
                    }


                    lista.Add(model);
                }
                // The count is read from column 0 of the first row of the next result set, using
                // GetInt32 and widening to long.
                if (dr.NextResult())
                {
                    if (dr.Read())
                    {
                        total = dr.GetInt32(0);
                    }
                }
                dr.Close();
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            return lista;
        }
		/// <summary>
		/// 读取一个实体。
		/// 如:
		/// strFilter ="UserName = '1'"或 //"UserName = " + 1
		///strFilter ="TaobaoName = '1'"或 //"TaobaoName = " + 1
		///strFilter ="TaobaoPassword = '1'"或 //"TaobaoPassword = " + 1
		///strFilter ="DataType = '1'"或 //"DataType = " + 1
		/// </summary>
		/// <param name="strFilter">e(必填)</param>
		/// <returns>第一条记录</returns>
		public EntYbTaobao GetEntityByFilter(string strFilter)
		{
            // strFilter is required and goes after " where " verbatim. An empty filter makes the
            // query fail, and the method returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbTaobao ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntYbTaobao model = new EntYbTaobao();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch 
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {

                // This uses the same null-skipping copy as GetEntity, but this path does not
                // dispose dt.
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                
                if (!Convert.IsDBNull(dt.Rows[0]["TaobaoName"]))
                {
                    model.TaobaoName = Convert.ToString(dt.Rows[0]["TaobaoName"]);
                }
                
                if (!Convert.IsDBNull(dt.Rows[0]["TaobaoPassword"]))
                {
                    model.TaobaoPassword = Convert.ToString(dt.Rows[0]["TaobaoPassword"]);
                }
                
                if (!Convert.IsDBNull(dt.Rows[0]["DataType"]))
                {
                    model.DataType = Convert.ToInt32(dt.Rows[0]["DataType"]);
                }
                
                return model;
            }
            else
            {
                return null;
            }
		}
		/// <summary>
		///1、UserName、TaobaoName、TaobaoPassword、DataType、GetSingleValue 取一段单个值,如:
		/// strFilter ="UserName = '1'"或 //"UserName = " + 1
		///strFilter ="TaobaoName = '1'"或 //"TaobaoName = " + 1
		///strFilter ="TaobaoPassword = '1'"或 //"TaobaoPassword = " + 1
		///strFilter ="DataType = '1'"或 //"DataType = " + 1
		/// </summary>
		public string GetSingleValue(string strSingle,string strFilter)
		{
			// strSingle goes into the select list verbatim. A filter of exactly "" skips the where
			// clause, but a null filter adds a bare " where " that fails, giving an empty string.
			string strTemp = string.Empty;
			StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbTaobao", strSingle));
			if (strFilter != "")
			{
				strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
			}
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch 
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
			if (dt != null && dt.Rows.Count > 0)
			{
				
				// Matching uses the upper-cased strSingle, while the row is read with mixed-case
				// names. For example, "username" selects a column named username, and the
				// DataTable lookup of "UserName" still finds it, because column-name lookup falls
				// back to a case-insensitive match.
				if("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					strTemp = dt.Rows[0]["UserName"].ToString();
				}
				
				if("TAOBAONAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TaobaoName"]))
				{
					strTemp = dt.Rows[0]["TaobaoName"].ToString();
				}
				
				if("TAOBAOPASSWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TaobaoPassword"]))
				{
					strTemp = dt.Rows[0]["TaobaoPassword"].ToString();
				}
				
				if("DATATYPE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["DataType"]))
				{
                    // DataType comes back as the text form of its stored value.
                    strTemp = dt.Rows[0]["DataType"].ToString();
				}
				
			}
			// An empty string covers no row, a null value, an unrecognised column name and a
			// failed query.
			return strTemp.ToString();
		}
		/// <summary>
		/// 得到数据表的总记录数
        /// </summary>
        /// <returns>int</returns>
		public int GetRecordCount(string strFilter)
		{
			// The count stays 0 when the query fails. A null or empty filter counts all rows.
			int intCount = 0;
			StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbTaobao ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
			
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch 
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
			// Count(*) yields exactly one row, so Rows[0] is present whenever the query succeeded.
			if (dt != null && dt.Rows[0] != null)
			{
				intCount = Convert.ToInt32(dt.Rows[0][0]);
			}
			return intCount;
		}
		#endregion

            #region 事物

                #region 可以自动生成sql语句的可以调用此方法
                /// <summary>
                /// This builds the insert without the password-length guard that Add applies, and
                /// it does not run it. The key is the SQL text plus "--" and a new GUID, which
                /// makes keys distinct even for equal statements and puts the GUID inside a SQL
                /// line comment. The value is the parameter array.
                /// </summary>
                public DictionaryEntry TAdd(EntYbTaobao entity)
                {
                    DictionaryEntry de = new DictionaryEntry();
                    string sqlString = string.Empty;
                    List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
                    DbParameter[] Dpar = null;
                    if (list != null)
                    {
                        sqlString = SqlBuilder.BuilderSQL(list, "ADD", "YbTaobao", out Dpar);
                        de.Key = sqlString + "--" + Guid.NewGuid().ToString();
                        de.Value = Dpar;
                    }
                    // When ChangeProperty is null, the entry stays default, with a null Key and
                    // Value.
                    return de;
                }
                /// <summary>
                /// This is the "EDIT" counterpart of TAdd. It skips Update's password-length check
                /// and gives the same empty entry for a null list.
                /// </summary>
                public DictionaryEntry TUpdate(EntYbTaobao entity)
                {
                    DictionaryEntry de = new DictionaryEntry();
                    string sqlString = string.Empty;
                    List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
                    DbParameter[] Dpar = null;
                    if (list != null)
                    {
                        sqlString = SqlBuilder.BuilderSQL(list,"EDIT","YbTaobao",out Dpar);
                        de.Key = sqlString + "--" + Guid.NewGuid().ToString();
                        de.Value = Dpar;
                    }
                    return de;
                }

                /// <summary>
                /// This is the "DEL" counterpart of TAdd. It has the same key format and the same
                /// empty entry for a null list.
                /// </summary>
                public DictionaryEntry TDelete(EntYbTaobao entity)
                {
                    DictionaryEntry de = new DictionaryEntry();
                    string sqlString = string.Empty;
                    List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
                    DbParameter[] Dpar = null;
                    if (list != null)
                    {
                        sqlString = SqlBuilder.BuilderSQL(list,"DEL","YbTaobao",out Dpar);
                        de.Key = sqlString + "--" + Guid.NewGuid().ToString();
                        de.Value = Dpar;
                    }
                    return de;
                }
                #endregion
            #endregion

        #endregion
	}
}
