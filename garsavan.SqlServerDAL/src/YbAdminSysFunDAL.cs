/*
 * Reads and writes rows of the YbAdminSysFun table, where a row is identified by an integer nodeId
 * and holds a display name, URL, display order and parent node id. Add, Update and Delete turn the
 * entity's ChangeProperty list into a statement and parameters through SqlBuilder, run it via
 * DbHelper and report whether any row changed. TAdd, TUpdate and TDelete return the same statement
 * and parameters unexecuted. Lookups by nodeId bind a parameter, while the list, filter,
 * single-value and count queries splice caller text into the SQL. DBNull columns are skipped
 * during mapping.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;
using System.Collections.Generic;
using System.Data.Common;
namespace garsavan.SqlServerDAL
{
	/// <summary>
	///	数据访问类:YbAdminSysFunDAL
	/// </summary>
	public class YbAdminSysFunDAL:IYbAdminSysFunDAL
	{
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="sql">SELECT 查询语句 </param>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text goes to DbHelper unchanged and unparameterized, so the caller provides
            // the full query.
            return DbHelper.GetDataSet(sql);
        }
		#region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int nodeId)
        {
			// Existence is checked by nodeId alone through a bound parameter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAdminSysFun");
			strSql.Append(" where ");
			strSql.Append("nodeId=@nodeId");
			List<SqlMetaData> colList = new List<SqlMetaData>{ 
					new SqlMetaData("@nodeId", DbType.String,true)      
			};
			// The integer nodeId is assigned to the only metadata entry, which is declared as
			// DbType.String.
			colList[0].ColValue = nodeId;
            bool rv = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(colList));
            return rv;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbAdminSysFun entity)
		{
            // The result stays false unless the insert affects at least one row.
            bool bResult = false;
            String strExec = String.Empty;
            // A null ChangeProperty list skips the database entirely and yields false.
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                // "ADD" tells SqlBuilder to produce an insert; the matching parameters come back
                // through the out argument.
                strExec = SqlBuilder.BuilderSQL(colList, "ADD", "YbAdminSysFun", out parameters);
                try
                {
                    // For example, one inserted row gives rs = 1 and true, while 0 affected rows
                    // gives false.
                    int rs = DbHelper.ExecuteCommand(strExec, parameters);
                    if (rs > 0)
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    // Exceptions are swallowed, so any failure looks the same as "nothing
                    // inserted" to the caller.
                    bResult = false;
                }
            }
            else {
                bResult = false;
            }
            return bResult;
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(EntYbAdminSysFun entity)
		{
            bool bResult = false;
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                // Same pattern as Add with "EDIT"; an update matching no row returns false, just
                // like a failed one.
                strExec = SqlBuilder.BuilderSQL(colList, "EDIT", "YbAdminSysFun", out parameters);
                try
                {
                    int rs = DbHelper.ExecuteCommand(strExec.ToString(), parameters);
                    if (rs > 0)
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }
            return bResult;
		}
        /// <summary>
        /// 拼装后删除数据表记录
        /// </summary>
		public bool Delete(EntYbAdminSysFun entity)
		{
            bool bResult = false;
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList!=null)
            {
                // With "DEL", a missing row and a failed delete both return false.
                strExec = SqlBuilder.BuilderSQL(colList, "DEL", "YbAdminSysFun", out parameters);
                try
                {
                    int rs = DbHelper.ExecuteCommand(strExec.ToString(), parameters);
                    if (rs > 0)
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }
            return bResult; 
		}
        /// <summary>
		/// 根据唯一PRIMARY和ID键得到对象实体
        /// </summary>
        public EntYbAdminSysFun GetEntity(int nodeId)
		{
			// One row is fetched by nodeId with a bound parameter and copied into a new entity.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbAdminSysFun ");
			strSql.Append(" where ");
			strSql.Append("nodeId=@nodeId");
			List<SqlMetaData> colList = new List<SqlMetaData>{ 
					new SqlMetaData("@nodeId", DbType.String,true)      
			};
			colList[0].ColValue = nodeId;
			EntYbAdminSysFun entity=new EntYbAdminSysFun();
			DataTable dt = null;
			try
			{
				// Errors are swallowed, leaving dt null, so the method returns null both for a
				// failure and for no match.
				dt = DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(colList));
			}
			catch { }
			if(dt!=null && dt.Rows.Count>0)
			{
					// Each column is read by name, and the DBNull checks keep Convert from failing
					// on null values; those properties keep their defaults.
					if(!Convert.IsDBNull(dt.Rows[0]["NodeId"]))
					{
						entity.NodeId=Convert.ToInt32(dt.Rows[0]["NodeId"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["DisplayName"]))
					{
						entity.DisplayName=Convert.ToString(dt.Rows[0]["DisplayName"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["NodeURL"]))
					{
						entity.NodeURL=Convert.ToString(dt.Rows[0]["NodeURL"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["DisplayOrder"]))
					{
						entity.DisplayOrder=Convert.ToInt32(dt.Rows[0]["DisplayOrder"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["ParentNodeId"]))
					{
						entity.ParentNodeId=Convert.ToInt32(dt.Rows[0]["ParentNodeId"]);
					}



				// The table is disposed only when a row was found.
				dt.Dispose();
				return (EntYbAdminSysFun)entity;
			}
			return null;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<EntYbAdminSysFun> GetList(int intTop, string strWhere, string strOrderBy)
		{
			// When intTop is greater than 0, the query is limited; for example, 5 gives "select
			// top 5 *". Zero or a negative value returns all rows.
			StringBuilder strSql=new StringBuilder();
			if(intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbAdminSysFun ");
			// The where and order by texts are raw SQL without their keywords; for example,
			// "ParentNodeId=0" and "DisplayOrder" give " where ParentNodeId=0 order by
			// DisplayOrder".
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
            if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by "+strOrderBy);
			}
            List<EntYbAdminSysFun> lsReturn = new List<EntYbAdminSysFun>();
            // No try/catch surrounds the reader, so SQL errors propagate to the caller.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbAdminSysFun entity = new EntYbAdminSysFun();
                    // Ordinals 0–4 assume the column order NodeId, DisplayName, NodeURL,
                    // DisplayOrder, ParentNodeId; the typed getters such as GetInt32 also require
                    // those exact column types.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.NodeId = dr.GetInt32(0);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.DisplayName = dr.GetString(1);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.NodeURL = dr.GetString(2);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.DisplayOrder = dr.GetInt32(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.ParentNodeId = dr.GetInt32(4);
                    }
                    lsReturn.Add(entity);
                }
                dr.Close();
            }
            return lsReturn;
		}
        /// <summary>
        /// 通过调用存储过程进行分页查询
        /// </summary>
        public List<EntYbAdminSysFun> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            //定义存储过程参数
            List<SqlMetaData> lsPar = new List<SqlMetaData>();
            // These are the "pagination" procedure's arguments: table, field list "*", sort field,
            // page size, page index, order type and where text.
            SqlMetaData item = new SqlMetaData("@tblname", "YbAdminSysFun", DbType.String, false);
            lsPar.Add(item);
            item = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lsPar.Add(item);
            item = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lsPar.Add(item);
            item = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lsPar.Add(item);
            item = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lsPar.Add(item);
            item = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lsPar.Add(item);
            item = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lsPar.Add(item);
            List<EntYbAdminSysFun> lsReturn = new List<EntYbAdminSysFun>();
            // The page rows come first and are mapped by ordinal like GetList; a second result set
            // is expected to hold the total.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure,
                DbHelper.CreateParameter(lsPar)))
            {
                // total is assigned up front so the out parameter is set whether or not a count
                // result set arrives.
                total = 0;
                while (dr.Read())
                {
                    EntYbAdminSysFun entity = new EntYbAdminSysFun();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.NodeId = dr.GetInt32(0);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.DisplayName = dr.GetString(1);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.NodeURL = dr.GetString(2);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.DisplayOrder = dr.GetInt32(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.ParentNodeId = dr.GetInt32(4);
                    }
                    lsReturn.Add(entity);
                }
                // The count is read from the next result set as Int32 into the long total; without
                // that set, total remains 0.
                if (dr.NextResult() && dr.Read()) {
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return lsReturn;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbAdminSysFun GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbAdminSysFun ");
            strSql.Append(" where ");
            // " where " is always present, so an empty strFilter produces a failing query, which
            // the catch turns into a null return.
            strSql.Append(string.Format("{0}", strFilter));
            EntYbAdminSysFun entity = new EntYbAdminSysFun();
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            // A null table means the query failed; the check below returns null for no match as
            // well.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                // The first row returned by TOP 1 is mapped by column name, as in GetEntity.
                if (!Convert.IsDBNull(dt.Rows[0]["NodeId"]))
                {
                    entity.NodeId = Convert.ToInt32(dt.Rows[0]["NodeId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DisplayName"]))
                {
                    entity.DisplayName = Convert.ToString(dt.Rows[0]["DisplayName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["NodeURL"]))
                {
                    entity.NodeURL = Convert.ToString(dt.Rows[0]["NodeURL"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DisplayOrder"]))
                {
                    entity.DisplayOrder = Convert.ToInt32(dt.Rows[0]["DisplayOrder"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ParentNodeId"]))
                {
                    entity.ParentNodeId = Convert.ToInt32(dt.Rows[0]["ParentNodeId"]);
                }
                return entity;
            }
            return null;
        }

        /// <summary>
        /// 得到单个字段的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // The result is empty when there is no row, the query fails, the value is DBNull, or
            // strSingle names none of the five columns.
            string strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbAdminSysFun", strSingle));
            // Only the exact empty string skips the where clause; a null filter still appends "
            // where ".
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle is compared upper-cased against each known column, so "nodeid" matches
                // NODEID; the value is returned as its ToString text.
                if (("NODEID" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["NodeId"]))
                {
                    strReturn = dt.Rows[0]["NodeId"].ToString();
                }
                if (("DISPLAYNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["DisplayName"]))
                {
                    strReturn = dt.Rows[0]["DisplayName"].ToString();
                }
                if (("NODEURL" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["NodeURL"]))
                {
                    strReturn = dt.Rows[0]["NodeURL"].ToString();
                }
                if (("DISPLAYORDER" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["DisplayOrder"]))
                {
                    strReturn = dt.Rows[0]["DisplayOrder"].ToString();
                }
                if (("PARENTNODEID" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["ParentNodeId"]))
                {
                    strReturn = dt.Rows[0]["ParentNodeId"].ToString();
                }
            }
            return strReturn.ToString();
        }

		/// <summary>
		/// 获取总记录数
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
            // Count(*) returns one row, so Rows[0][0] is the total; if the query fails, the result
            // stays 0.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbAdminSysFun ");
            // A null or empty filter counts every row in the table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt != null && dt.Rows[0] != null)
            {
                iReturn = Convert.ToInt32(dt.Rows[0][0]);
            }
            return iReturn;
 		}
        #endregion  BasicMethod
        #region IDataSql 事务成员
        /// <summary>
        /// This prepares the insert statement without running it, returning the SQL as Key and the
        /// parameter array as Value.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbAdminSysFun entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                strExec = SqlBuilder.BuilderSQL(colList, "ADD", "YbAdminSysFun", out parameters);
                // The "--" plus a new GUID keeps each key distinct even for identical statements,
                // and SQL Server reads the suffix as a comment.
                de.Key = strExec + "--" + System.Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            // When ChangeProperty is null, this is the default entry, with a null Key and Value.
            return de;
        }

        /// <summary>
        /// This works the same as TAdd but with an "EDIT" statement.
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbAdminSysFun entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                strExec = SqlBuilder.BuilderSQL(colList, "EDIT", "YbAdminSysFun", out parameters);
                de.Key = strExec + "--" + System.Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }

        /// <summary>
        /// This works the same as TAdd but with a "DEL" statement.
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbAdminSysFun entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                strExec = SqlBuilder.BuilderSQL(colList, "DEL", "YbAdminSysFun", out parameters);
                de.Key = strExec + "--" + System.Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }
        #endregion
    }
}
