/*
 * Reads and writes rows of the YbAfficheInfo table, keyed by toUserName and afficheId, and maps
 * them to and from EntYbAfficheInfo entities. Writes pass the entity's ChangeProperty list to
 * SqlBuilder.BuilderSQL in "ADD", "EDIT" or "DEL" mode. Add, Update and Delete then run the
 * resulting statement through DbHelper at once. TAdd, TUpdate and TDelete instead return the
 * statement and its parameters as a DictionaryEntry for running later. Reads build SELECT text,
 * run it through DbHelper, and copy the ToUserName, AfficheId and MessageState columns into new
 * entities, leaving any DBNull column at its default. Several methods catch database exceptions
 * and report them as false, null, zero or an empty string instead of rethrowing.
 */
using System;
using System.Data;
using garsavan.IDAL;
using garsavan.Utility;
using System.Collections.Generic;
using garsavan.Entity;
using System.Data.Common;
using System.Text;
using System.Collections;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbAfficheInfo
	/// </summary>
	public class YbAfficheInfoDAL : IYbAfficheInfoDAL
	{
        #region 添加代码
        #region 为基金通讯服务提供
        /// <summary>
        /// Runs the given SQL text unchanged and returns DbHelper's DataSet; no filtering or
        /// parameters are added here, so the caller supplies the complete statement.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }
        #endregion
        #endregion
		public YbAfficheInfoDAL()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string toUserName,string afficheId)
		{
			// Both keys are bound as string parameters instead of being concatenated into the SQL
			// text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAfficheInfo");
			strSql.Append(" where ");
			strSql.Append("toUserName=@toUserName and afficheId=@afficheId");
			      List<SqlMetaData> SqlParames = new List<SqlMetaData>()
			       {
                       new SqlMetaData("@toUserName", DbType.String,true), 
                       new SqlMetaData("@afficheId", DbType.String,true)			            };
            // Values are assigned by list position, so index 0 must stay @toUserName and index 1
            // must stay @afficheId.
            SqlParames[0].ColValue = toUserName;
			SqlParames[1].ColValue = afficheId;

			// The count(1) query and its parameters go to DbHelper.Exists, and its answer is
			// returned as it stands.
			bool bret= DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(SqlParames));
            DbHelper dbHelper = new DbHelper();
            dbHelper.Dispose();
            return bret;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbAfficheInfo entity)
		{
			// The result stays false unless the statement runs without throwing and reports at
			// least one affected row.
			bool bReturnValue = false;
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			// A null ChangeProperty builds no SQL, and the method returns false without touching
			// the database.
			if (changeProperty != null)
			{
				// BuilderSQL returns the insert text and fills pTemp with the matching parameters,
				// and both must be passed together to ExecuteCommand.
				strSql = SqlBuilder.BuilderSQL(changeProperty, "ADD", "YbAfficheInfo", out pTemp);
				try
				{
					int intRet = DbHelper.ExecuteCommand(strSql, pTemp);
					if (intRet > 0)
					{
						bReturnValue = true;
					}

				}
				catch
				{
					// Any database error is swallowed here, so a failed insert and a zero-row
					// insert both surface only as false.
					bReturnValue = false;
				}
			}
			else bReturnValue = false;
			return bReturnValue;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbAfficheInfo entity)
		{
			bool bReturnValue = false;
            string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if (changeProperty != null)
			{
                // The same ChangeProperty list, in "EDIT" mode, supplies both the statement text
                // and its parameters.
                strSql = SqlBuilder.BuilderSQL(changeProperty, "EDIT", "YbAfficheInfo", out pTemp);
				try
				{
					// Zero rows affected gives false, as does any exception caught below.
					int intRet = DbHelper.ExecuteCommand(strSql.ToString(), pTemp);
					if (intRet > 0)
					{
						bReturnValue = true;
					}

				}
				catch
				{
					bReturnValue = false;
				}
			}
			else bReturnValue = false;
            return bReturnValue;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbAfficheInfo entity)
		{
			bool bReturnValue = false;
            string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if (changeProperty != null)
			{
                // Follows the same flow as Add and Update in "DEL" mode, and true means at least
                // one row was affected.
                strSql = SqlBuilder.BuilderSQL(changeProperty, "DEL", "YbAfficheInfo", out pTemp);
				try
				{
					int intRet = DbHelper.ExecuteCommand(strSql.ToString(), pTemp);
					if (intRet > 0)
					{
						bReturnValue = true;
					}

				}
				catch
				{
					bReturnValue = false;
				}
			}
			else bReturnValue = false;
			return bReturnValue;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbAfficheInfo GetEntity(string toUserName,string afficheId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbAfficheInfo ");
			strSql.Append(" where ");
			strSql.Append("toUserName=@toUserName and afficheId=@afficheId");
			
			      List<SqlMetaData> SqlParames = new List<SqlMetaData>()
			       {
                       new SqlMetaData("@toUserName", DbType.String,true), 
                       new SqlMetaData("@afficheId", DbType.String,true)			            };
SqlParames[0].ColValue = toUserName;
			SqlParames[1].ColValue = afficheId;

            // The entity is created before the query but is returned only when a row is found.
            EntYbAfficheInfo entValue = new EntYbAfficheInfo();
			DataTable objValue = null;
			// Query errors are caught and leave objValue null, so a failed query and a missing row
			// both yield null.
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(SqlParames));
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
			catch
			{
				DbHelper dbHelper = new DbHelper();
				dbHelper.Dispose();
			}
			// If several rows match the key pair, only the first is mapped.
			if (objValue != null && objValue.Rows.Count > 0)
			{

				if(!Convert.IsDBNull(objValue.Rows[0]["ToUserName"]))
				{
					entValue.ToUserName=Convert.ToString(objValue.Rows[0]["ToUserName"]);
				}
				if(!Convert.IsDBNull(objValue.Rows[0]["AfficheId"]))
				{
					// Convert.ToInt64 and Convert.ToBoolean run outside the try block, so a value
					// that cannot convert throws to the caller.
					entValue.AfficheId=Convert.ToInt64(objValue.Rows[0]["AfficheId"]);
				}
				if(!Convert.IsDBNull(objValue.Rows[0]["MessageState"]))
				{
					entValue.MessageState=Convert.ToBoolean(objValue.Rows[0]["MessageState"]);
				}




				objValue.Dispose();
				return entValue;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntYbAfficheInfo> GetList(int intTop,string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop adds a TOP clause, so intTop 10 gives "select top 10 * ". Zero or
			// a negative value returns every matching row.
			if (intTop > 0)
			{
                strSql.Append(string.Format("select top {0} * ", intTop));
			}
			else
			{
                strSql.Append("select * ");
			}
			strSql.Append(" from YbAfficheInfo ");
			// strWhere and strOrderBy are appended as raw SQL without their keywords, so strWhere
			// "MessageState=0" becomes " where MessageState=0".
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where " + strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}
            List<EntYbAfficheInfo> arrObjects = new List<EntYbAfficheInfo>();
            // The using block disposes the reader even if mapping a row throws.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    EntYbAfficheInfo entTemp = new EntYbAfficheInfo();

                    // Columns are read by position, not by name: 0 is ToUserName, 1 is AfficheId
                    // and 2 is MessageState. This depends on the table's column order because the
                    // query selects *.
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entTemp.ToUserName = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entTemp.AfficheId = reader.GetInt64(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        entTemp.MessageState = reader.GetBoolean(2);
                    }

                    arrObjects.Add(entTemp);
                }
                reader.Close();
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            return arrObjects;
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">一页多少行</param>
        /// <param name="page">查询页码数</param>
        /// <param name="total">共多少条记录</param>
        /// <param name="orderby">排序类型：0=ASC，1=DESC</param>
        /// <param name="strWhere">查询过滤条件</param>
        /// <returns>返回数据集</returns>
        public List<EntYbAfficheInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Named parameters for the "pagination" stored procedure are the table name, the
            // column list "*", the sort column, page size, page index, sort direction and filter.
            List<SqlMetaData> spParams = new List<SqlMetaData>();
            SqlMetaData param = new SqlMetaData("@tblname", "YbAfficheInfo", DbType.String, false);
            spParams.Add(param);
            param = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            spParams.Add(param);
            param = new SqlMetaData("@fldName", sortField, DbType.String, false);
            spParams.Add(param);
            param = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            spParams.Add(param);
            param = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            spParams.Add(param);
            param = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            spParams.Add(param);
            param = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            spParams.Add(param);
            List<EntYbAfficheInfo> arrObjects = new List<EntYbAfficheInfo>();
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(spParams)))
            {
	            // total starts at 0 and stays 0 unless the procedure returns a second result set
	            // with at least one row.
	            total = 0;
	            while (reader.Read())
	            {
		            EntYbAfficheInfo entTemp = new EntYbAfficheInfo();
	
				    
				    // Uses the same positional mapping as GetList, relying on "*" returning
				    // ToUserName, AfficheId and MessageState in that order.
				    if (!Convert.IsDBNull(reader.GetValue(0)))
				    {
					    entTemp.ToUserName=reader.GetString(0);
				    }
				    if (!Convert.IsDBNull(reader.GetValue(1)))
				    {
					    entTemp.AfficheId=reader.GetInt64(1);
				    }
				    if (!Convert.IsDBNull(reader.GetValue(2)))
				    {
					    entTemp.MessageState=reader.GetBoolean(2);
				    }

		            arrObjects.Add(entTemp);
	            }
                // After the page rows, the first column of the second result set holds the total
                // record count. It is read as Int32 and widened to the long out parameter.
                if (reader.NextResult() && reader.Read())
                {
                    total = reader.GetInt32(0);
                }
                reader.Close();
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            return arrObjects;
	        
        }

        /// <summary>
        /// 获得一个对象实体，通过传进来的。
        /// </summary>
        public EntYbAfficheInfo GetEntityByFilter(string strFilter)
        {
            // strFilter is placed after " where " unchecked, so it must be a complete condition.
            // An empty filter leaves a bare where, the query fails inside the try, and the method
            // returns null.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select top 1 * from YbAfficheInfo ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}", strFilter));
            EntYbAfficheInfo entValue = new EntYbAfficheInfo();
			DataTable objValue = null;
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
			catch
			{
				DbHelper dbHelper = new DbHelper();
				dbHelper.Dispose();
			}
			// "top 1" limits the result to one row; with no ORDER BY, SQL Server picks which
			// qualifying row comes back.
			if (objValue != null && objValue.Rows.Count > 0)
			{

				if(!Convert.IsDBNull(objValue.Rows[0]["ToUserName"]))
				{
					entValue.ToUserName=Convert.ToString(objValue.Rows[0]["ToUserName"]);
				}
				if(!Convert.IsDBNull(objValue.Rows[0]["AfficheId"]))
				{
					entValue.AfficheId=Convert.ToInt64(objValue.Rows[0]["AfficheId"]);
				}
				if(!Convert.IsDBNull(objValue.Rows[0]["MessageState"]))
				{
					entValue.MessageState=Convert.ToBoolean(objValue.Rows[0]["MessageState"]);
				}


				return entValue;
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// 获得一个字段的值，通过传进来的单列字段查询语句和tablename。例如：Select %d from TableName where (....)
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
	        string returnValue=string.Empty;
            StringBuilder strSql = new StringBuilder();
			// strSingle goes straight into the select list, and only the first row of the result
			// is read.
			strSql.Append(string.Format("select top 1 {0} from YbAfficheInfo", strSingle));
            // Only an exactly empty filter skips the where clause.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable objValue = null;
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
			catch
			{
				DbHelper dbHelper = new DbHelper();
				dbHelper.Dispose();
			}
			if (objValue != null && objValue.Rows.Count > 0)
			{

			    // A value is copied out only when strSingle names one of the three columns,
			    // compared case-insensitively through ToUpper. "afficheid" becomes "AFFICHEID" and
			    // returns the Int64 as text, while an expression such as "max(AfficheId)" matches
			    // nothing and yields an empty string.
			    if("TOUSERNAME" == strSingle.ToUpper())
			    {
				    if(!Convert.IsDBNull(objValue.Rows[0]["ToUserName"]))
				    {
					    returnValue=objValue.Rows[0]["ToUserName"].ToString();
				    }
			    }
			    if("AFFICHEID" == strSingle.ToUpper())
			    {
				    if(!Convert.IsDBNull(objValue.Rows[0]["AfficheId"]))
				    {
					    returnValue=objValue.Rows[0]["AfficheId"].ToString();
				    }
			    }
			    if("MESSAGESTATE" == strSingle.ToUpper())
			    {
				    if(!Convert.IsDBNull(objValue.Rows[0]["MessageState"]))
				    {
					    returnValue=objValue.Rows[0]["MessageState"].ToString();
				    }
			    }

			}
            return returnValue.ToString();
        }

        /// <summary>
        /// 记录数，通过传进来的单列字段查询语句和tablename。例如：Select %d from TableName where (....)
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
	     int returnValue=0;
            StringBuilder strSql = new StringBuilder();
			// Count(*) yields one row with one column, and that cell is converted to int.
			strSql.Append("select Count(*) from YbAfficheInfo ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}", strFilter));
			}
			DataTable objValue = null;
			// Query errors leave objValue null and the result 0, so 0 can mean either no rows or a
			// failed query.
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
			catch
			{
				DbHelper dbHelper = new DbHelper();
				dbHelper.Dispose();
			}
			if (objValue != null)
			{
				if(objValue.Rows[0]!=null)
				 returnValue=Convert.ToInt32(objValue.Rows[0][0]);
				
			}
            return returnValue;
        }

		/// <summary>
		/// * Add 加总事务到哈希表
		/// </summary>
		public DictionaryEntry TAdd(EntYbAfficheInfo entity)
		{
			// Builds the insert without running it and returns the SQL as Key and the parameters
			// as Value, for collecting into a hashtable of statements to run together.
			DictionaryEntry myItem = new DictionaryEntry();
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			// If ChangeProperty is null, the default entry is returned with Key and Value both
			// null.
			if (changeProperty != null)
			{
                strSql = SqlBuilder.BuilderSQL(changeProperty, "ADD", "YbAfficheInfo", out pTemp);
			    // The GUID follows "--", which starts a T-SQL line comment, so it does not change
			    // the statement. It does make every key unique, so identical SQL texts can sit
			    // side by side as separate hashtable entries.
			    myItem.Key = strSql + "--" + Guid.NewGuid().ToString();
			    myItem.Value = pTemp;
			}
			return myItem;
		}
		/// <summary>
		/// * Update 加总事务到哈希表
		/// </summary>
		public DictionaryEntry TUpdate(EntYbAfficheInfo entity)
		{
			DictionaryEntry myItem = new DictionaryEntry();
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if ( changeProperty != null)
			{
                // Uses the same key scheme as TAdd, in "EDIT" mode.
                strSql = SqlBuilder.BuilderSQL(changeProperty, "EDIT", "YbAfficheInfo", out pTemp);
			    myItem.Key = strSql + "--" + Guid.NewGuid().ToString();
			    myItem.Value = pTemp;
			}
			return myItem;
		}
		/// <summary>
		/// * Delete 加总事务到哈希表
		/// </summary>
		public DictionaryEntry TDelete(EntYbAfficheInfo entity)
		{
			DictionaryEntry myItem = new DictionaryEntry();
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if ( changeProperty != null)
			{
				// Uses the same key scheme as TAdd, in "DEL" mode.
				strSql = SqlBuilder.BuilderSQL(changeProperty, "DEL", "YbAfficheInfo", out pTemp);
			    myItem.Key = strSql + "--" + Guid.NewGuid().ToString();
			    myItem.Value = pTemp;
			}
			return myItem;
		}
		#endregion  BasicMethod
	}
}
