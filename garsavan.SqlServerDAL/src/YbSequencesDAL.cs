/*
 * Reads and writes rows of the Sequences table, keyed by TableName and holding a NextID value, and
 * maps them to EntYbSequences entities. Writes pass the entity's ChangeProperty list to
 * SqlBuilder.BuilderSQL in "ADD", "EDIT" or "DEL" mode. The statement is then either executed
 * through DbHelper or returned with its parameters for batching. Reads build SELECT text and copy
 * TableName and NextID, both as strings, into entities. GetCount stands apart: it counts rows in
 * any named table whose given column contains a text fragment, bracket-quoting both names with
 * QuoteIdentifier before building the query.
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
	/// 数据访问类:YbSequencesDAL
	/// </summary>
	public class YbSequencesDAL : IYbSequencesDAL
	{
        #region 添加代码
        #region 为基金通讯服务提供
        /// <summary>
        /// Counts rows in TableName where FieldName contains Time anywhere, so Time " abc " is
        /// trimmed and matched as LIKE '%abc%'. The count is computed as int and widened to long on
        /// return.
        /// </summary>
        public long GetCount(string TableName, string Time, string FieldName)
        {
            int returnValue = 0;
            StringBuilder strSql = new StringBuilder();
            // Table and column names cannot be SQL parameters, so they are bracket-quoted by
            // QuoteIdentifier, and only the search text is bound as @Time.
            strSql.Append("select Count(*) from " + QuoteIdentifier(TableName) + " where " + QuoteIdentifier(FieldName) + " like @Time");
            List<SqlMetaData> SqlParames = new List<SqlMetaData>()
            {
                new SqlMetaData("@Time", DbType.String, true)
            };
            // Trim runs before the wildcards are added, so spaces around Time never reach the
            // pattern. Any % or _ inside Time still acts as a LIKE wildcard.
            SqlParames[0].ColValue = "%" + Time.Trim() + "%";
            DataTable objValue = null;
            // Errors are swallowed, leaving objValue null and the result 0.
            try
            {
                objValue = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(SqlParames));
            }
            catch
            {
            }
            if (objValue != null)
            {
                if (objValue.Rows[0] != null)
                    returnValue = Convert.ToInt32(objValue.Rows[0][0]);
            }
            return returnValue;
        }

        /// <summary>
        /// Splits a possibly schema-qualified name on '.' and wraps each part in brackets, doubling
        /// any ']' inside. A part already in brackets is unwrapped first, with ']]' folded back to
        /// ']', so quoting is not applied twice. "dbo.My]Table" becomes "[dbo].[My]]Table]", and
        /// "[a]]b]" unwraps to "a]b" and comes back as "[a]]b]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            string[] parts = name.Trim().Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.StartsWith("[") && part.EndsWith("]") && part.Length >= 2)
                {
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #endregion
        #endregion
		public YbSequencesDAL()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string TableName)
		{
			// Looks up the Sequences table by TableName alone, bound as a string parameter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Sequences");
			strSql.Append(" where ");
			strSql.Append("TableName=@TableName");
			      List<SqlMetaData> SqlParames = new List<SqlMetaData>()
			       {
                       new SqlMetaData("@TableName", DbType.String,true)			            };
            SqlParames[0].ColValue = TableName;

			bool bret= DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(SqlParames));
            return bret;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbSequences entity)
		{
			bool bReturnValue = true;
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			// A null ChangeProperty returns false without touching the database; otherwise the
			// insert runs through DbHelper.ExecuteCommand, and any exception sets false.
			if (changeProperty != null)
			{
				strSql = SqlBuilder.BuilderSQL(changeProperty, "ADD", "Sequences", out pTemp);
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
					bReturnValue = false;
				}
			}
			else bReturnValue = false;
			return bReturnValue;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbSequences entity)
		{
			// The result stays false unless the update runs without throwing and affects at least
			// one row.
			bool bReturnValue = false;
            string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if (changeProperty != null)
			{
                strSql = SqlBuilder.BuilderSQL(changeProperty, "EDIT", "Sequences", out pTemp);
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbSequences entity)
		{
			bool bReturnValue = false;
            string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if (changeProperty != null)
			{
                // In "DEL" mode, true means at least one row was affected, and any exception
                // yields false.
                strSql = SqlBuilder.BuilderSQL(changeProperty, "DEL", "Sequences", out pTemp);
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
		public EntYbSequences GetEntity(string TableName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Sequences ");
			strSql.Append(" where ");
			strSql.Append("TableName=@TableName");
			
			      List<SqlMetaData> SqlParames = new List<SqlMetaData>()
			       {
                       new SqlMetaData("@TableName", DbType.String,true)			            };
SqlParames[0].ColValue = TableName;

            EntYbSequences entValue = new EntYbSequences();
			DataTable objValue = null;
			// Query errors are swallowed and leave objValue null, so a failed query and a missing
			// TableName both return null.
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(SqlParames));
            }
			catch
			{
			}
			if (objValue != null && objValue.Rows.Count > 0)
			{

				if(!Convert.IsDBNull(objValue.Rows[0]["TableName"]))
				{
					entValue.Tablename=Convert.ToString(objValue.Rows[0]["TableName"]);
				}
				if(!Convert.IsDBNull(objValue.Rows[0]["NextID"]))
				{
					// NextID is read through Convert.ToString, so whatever its column type, the
					// entity holds it as text.
					entValue.Nextid=Convert.ToString(objValue.Rows[0]["NextID"]);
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
		public List<EntYbSequences> GetList(int intTop,string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop adds a TOP clause, so intTop 5 gives "select top 5 * ". Zero or a
			// negative value returns every row.
			if (intTop > 0)
			{
                strSql.Append(string.Format("select top {0} * ", intTop));
			}
			else
			{
                strSql.Append("select * ");
			}
			strSql.Append(" from Sequences ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where " + strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}
            List<EntYbSequences> arrObjects = new List<EntYbSequences>();
            // The reader is read by position, with 0 as TableName and 1 as NextID. GetString
            // throws unless both columns come back as character data.
            using(DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                 while (reader.Read())
                {
                    EntYbSequences entTemp = new EntYbSequences();

                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entTemp.Tablename = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entTemp.Nextid = reader.GetString(1);
                    }

                    arrObjects.Add(entTemp);
                }
                reader.Close();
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
        public List<EntYbSequences> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // These are the same "pagination" procedure parameters as in the other listing, with
            // "Sequences" as the table and "*" as the column list.
            List<SqlMetaData> spParams = new List<SqlMetaData>();
            SqlMetaData param = new SqlMetaData("@tblname", "Sequences", DbType.String, false);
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
            List<EntYbSequences> arrObjects = new List<EntYbSequences>();
            using ( DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(spParams)))
            {
                total = 0;
                while (reader.Read())
                {
                    EntYbSequences entTemp = new EntYbSequences();
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entTemp.Tablename = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entTemp.Nextid = reader.GetString(1);
                    }

                    arrObjects.Add(entTemp);
                }
                // The total comes from the first column of a second result set; without one, total
                // stays 0.
                if (reader.NextResult() && reader.Read())
                {
                    total = reader.GetInt32(0);
                }
                reader.Close();
            }
            return arrObjects;
	        
        }

        /// <summary>
        /// 获得一个对象实体，通过传进来的。
        /// </summary>
        public EntYbSequences GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
			// strFilter must be a complete condition, because it is appended after " where "
			// without checks, and a failing query returns null.
			strSql.Append("select top 1 * from Sequences ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}", strFilter));
            EntYbSequences entValue = new EntYbSequences();
			DataTable objValue = null;
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString());
			}
			catch
			{
			}
			if (objValue != null && objValue.Rows.Count > 0)
			{

				if(!Convert.IsDBNull(objValue.Rows[0]["TableName"]))
				{
					entValue.Tablename=Convert.ToString(objValue.Rows[0]["TableName"]);
				}
				if(!Convert.IsDBNull(objValue.Rows[0]["NextID"]))
				{
					entValue.Nextid=Convert.ToString(objValue.Rows[0]["NextID"]);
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
			// There is no TOP here and the where clause is always added, so strFilter must be a
			// non-empty condition; only the first returned row is read.
			strSql.Append(string.Format("select {0} from Sequences", strSingle));
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}", strFilter));
			DataTable objValue = null;
			try
			{
				objValue = DbHelper.GetDataTable(strSql.ToString());
			}
			catch
			{
			}
			if (objValue != null && objValue.Rows.Count > 0)
			{

			    // A value comes back only when strSingle names TableName or NextID in any letter
			    // case; any other expression returns an empty string.
			    if("TABLENAME" == strSingle.ToUpper())
			    {
				    if(!Convert.IsDBNull(objValue.Rows[0]["TableName"]))
				    {
					    returnValue=objValue.Rows[0]["TableName"].ToString();
				    }
			    }
			    if("NEXTID" == strSingle.ToUpper())
			    {
				    if(!Convert.IsDBNull(objValue.Rows[0]["NextID"]))
				    {
					    returnValue=objValue.Rows[0]["NextID"].ToString();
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
			strSql.Append("select Count(*) from Sequences ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}", strFilter));
			}
			DataTable objValue = null;
			try
			{
				// A failed query is swallowed and leaves the count at 0, which looks the same as
				// an empty table.
				objValue = DbHelper.GetDataTable(strSql.ToString());
			}
			catch
			{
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
		public DictionaryEntry TAdd(EntYbSequences entity)
		{
			DictionaryEntry myItem=new DictionaryEntry();
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if (changeProperty != null)
			{
                // Builds the insert without running it and returns the SQL and parameters as a
                // key/value pair; if ChangeProperty is null, Key and Value stay null.
                strSql = SqlBuilder.BuilderSQL(changeProperty, "ADD", "Sequences", out pTemp);
			    // The GUID after "--" is a T-SQL line comment that leaves the statement unchanged
			    // but keeps every key unique in a hashtable.
			    myItem.Key = strSql + "--" + Guid.NewGuid().ToString();
			    myItem.Value = pTemp;
			}
			return myItem;
		}
		/// <summary>
		/// * Update 加总事务到哈希表
		/// </summary>
		public DictionaryEntry TUpdate(EntYbSequences entity)
		{
			DictionaryEntry myItem=new DictionaryEntry();
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if ( changeProperty != null)
			{
                // Uses the same key scheme as TAdd, in "EDIT" mode.
                strSql = SqlBuilder.BuilderSQL(changeProperty, "EDIT", "Sequences", out pTemp);
			    myItem.Key = strSql + "--" + Guid.NewGuid().ToString();
			    myItem.Value = pTemp;
			}
			return myItem;
		}
		/// <summary>
		/// * Delete 加总事务到哈希表
		/// </summary>
		public DictionaryEntry TDelete(EntYbSequences entity)
		{
			DictionaryEntry myItem=new DictionaryEntry();
			string strSql = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
			DbParameter[] pTemp=null;
			if ( changeProperty != null)
			{
				// Uses the same key scheme as TAdd, in "DEL" mode.
				strSql = SqlBuilder.BuilderSQL(changeProperty, "DEL", "Sequences", out pTemp);
			    myItem.Key = strSql + "--" + Guid.NewGuid().ToString();
			    myItem.Value = pTemp;
			}
			return myItem;
		}
		#endregion  BasicMethod
	}
}
