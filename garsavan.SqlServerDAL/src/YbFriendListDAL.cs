/*
 * Reads and writes rows of the YbFriendList table through DbHelper, mapping the six columns
 * UserName, FriendUserName, FriendNickName, Images, Memo and GroupId onto EntYbFriendList. Add,
 * Update and Delete pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL with an "ADD",
 * "EDIT" or "DEL" keyword, run the resulting SQL and parameters, and report success as at least
 * one affected row. The T-prefixed methods build the same SQL but do not run it; they hand back
 * text and parameters as a DictionaryEntry. Reads either bind userName as a parameter or splice
 * caller-supplied filter, order and column text directly into the SQL, and several of them catch
 * database exceptions and return null, empty or zero instead.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Entity;
using garsavan.Utility;
using System.Data.Common;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbFriendListDAL 
	/// </summary>
	public class YbFriendListDAL:IYbFriendListDAL
	{
        #region GetDataSet

        /// <summary>
        /// Runs whatever statement the caller passes; nothing here limits it to this table.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        #endregion

        #region GetData
        
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            // The userName value is bound as a parameter rather than spliced into the text, and
            // the count query is handed to DbHelper.Exists to turn into the boolean.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from YbFriendList");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");			
            List<SqlMetaData> sl = new List<SqlMetaData>
            {
                new SqlMetaData("@userName",DbType.String,true)
            };
            // The constructor overload used above takes no value, so ColValue is set afterwards,
            // before CreateParameter turns the list into DbParameter objects.
            sl[0].ColValue = userName;
            return  DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(sl));
        }

        #endregion  GetData

        #region Add

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbFriendList entity)
        {
            bool bl = false;
            string strSql = string.Empty;
            // The entity's ChangeProperty list drives both the SQL and its parameters; when it is
            // null, nothing is sent to the database and the result is false.
            List<SqlMetaData> sl = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sl != null)
            {
                // BuilderSQL returns the statement text and fills parameters through the out
                // argument; the "ADD" keyword selects which statement it builds.
                strSql = SqlBuilder.BuilderSQL(sl, "ADD", "YbFriendList", out parameters);
                try
                {
                    // Success means at least one affected row; zero rows and any exception thrown
                    // by the command both end as false, so the caller cannot tell them apart.
                    int i = DbHelper.ExecuteCommand(strSql, parameters);
                    if (i > 0)
                    {
                        bl = true;
                    }
                }
                catch
                {
                    bl = false;
                }
            }
            else
            {
                bl = false;
            }
            return bl;
        }

        #endregion Add

        #region Update

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbFriendList entity)
        {
            bool bl = false;
            string strSql = string.Empty;
            List<SqlMetaData> sl = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sl != null)
            {
                // Same flow as Add, with "EDIT" selecting the statement form.
                strSql = SqlBuilder.BuilderSQL(sl, "EDIT", "YbFriendList", out parameters);
                try
                {
                    // An update that matches no row affects zero rows and returns false, exactly
                    // as an exception does.
                    int i = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (i > 0)
                    {
                        bl = true;
                    }
                }
                catch
                {
                    bl = false;
                }
            }
            else
            {
                bl = false;
            }
            return bl;
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbFriendList entity)
        {
            bool bl = false;
            string strSql = string.Empty;
            List<SqlMetaData> sl = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sl != null)
            {
                // Same flow as Add and Update, with "DEL" selecting the statement form.
                strSql = SqlBuilder.BuilderSQL(sl, "DEL", "YbFriendList", out parameters);
                try
                {
                    int rowsAffected = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rowsAffected > 0)
                    {
                        bl = true;
                    }
                }
                catch
                {
                    bl = false;
                }
            }
            else
            {
                bl = false;
            }
            return bl;
        }

        #endregion Delete

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbFriendList GetEntity(string userName)
        {
            StringBuilder strSql=new StringBuilder();
            // All columns are selected for the given userName, but only the first returned row is
            // mapped; if several rows share the userName, which one is used depends on the order
            // the database returns them in.
            strSql.Append("select * from YbFriendList ");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");			
            List<SqlMetaData> sl = new List<SqlMetaData>
            {
                new SqlMetaData("@userName",DbType.String,true)
            };
            sl[0].ColValue = userName;
            // The entity is created up front but returned only when a row is found; otherwise the
            // method returns null.
            EntYbFriendList entity = new  EntYbFriendList();
            DataTable dt=null;
			try
			{
				// An exception here leaves dt null, so a database error and a missing row both end
				// in a null result.
				dt=DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(sl));
			}
			catch{}
			if(dt != null && dt.Rows.Count>0)
			{
				// Columns are read by name and each property is set only when its value is not
				// DBNull, so a NULL column leaves that property at its default.
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["FriendUserName"]))
				{
					entity.FriendUserName=Convert.ToString(dt.Rows[0]["FriendUserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["FriendNickName"]))
				{
					entity.FriendNickName=Convert.ToString(dt.Rows[0]["FriendNickName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Images"]))
				{
					entity.Images=Convert.ToString(dt.Rows[0]["Images"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
				{
					entity.Memo=Convert.ToString(dt.Rows[0]["Memo"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["GroupId"]))
				{
					entity.GroupId=Convert.ToInt32(dt.Rows[0]["GroupId"]);
				}

                // The table is disposed only on the path that found a row.
                dt.Dispose();
                return entity;
			}
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbFriendList> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop adds a TOP clause and zero or less returns every row; for example
            // intTop 5, strWhere "GroupId=2" and strOrderBy "FriendNickName" give "select top 5 *
            // from YbFriendList  where GroupId=2 order by FriendNickName".
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbFriendList ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The caller passes only the condition and ordering text; the where and order by
                // keywords are added here and the text is appended as is.
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbFriendList> EntYbFriendListList = new List<EntYbFriendList>();
            // Unlike GetEntity, this read has no try/catch, so a database exception reaches the
            // caller.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {

                while (dr.Read())
                {
                    EntYbFriendList entity = new EntYbFriendList();
                    // Columns are read by ordinal 0 to 5, which relies on the row coming back in
                    // the order UserName, FriendUserName, FriendNickName, Images, Memo, GroupId; a
                    // different column order would put values in the wrong properties or make
                    // GetString or GetInt32 throw.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.FriendUserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.FriendNickName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.Images = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.Memo = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.GroupId = dr.GetInt32(5);
                    }
                    EntYbFriendListList.Add(entity);
                }
                dr.Close();
            }
            return EntYbFriendListList;
        }

        #region MyRegion

        /// <summary>
        /// 获得分页数据
        /// </summary>
        public List<EntYbFriendList> GetListBySP(string sortField, int pagesize, int page, 
            out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> sl = new List<SqlMetaData>();
            // Builds the parameters for the stored procedure "pagination": table name, "*" for all
            // columns, the sort field, page size, page index, order type and where text; how page
            // index and order type are interpreted is decided by the procedure.
            SqlMetaData sqltemp = new SqlMetaData("@tblname", "YbFriendList", DbType.String, false);
            sl.Add(sqltemp);
            sqltemp = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            sl.Add(sqltemp);
            sqltemp = new SqlMetaData("@fldName", sortField, DbType.String, false);
            sl.Add(sqltemp);
            sqltemp = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            sl.Add(sqltemp);
            sqltemp = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            sl.Add(sqltemp);
            sqltemp = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            sl.Add(sqltemp);
            sqltemp = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            sl.Add(sqltemp);

            List<EntYbFriendList> EntYbFriendListList = new List<EntYbFriendList>();
            // The procedure's first result set holds the page rows, mapped by ordinal exactly as
            // in GetList; a second result set, if present, carries the total in its first column.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(sl)))
            {                
                // total is assigned before reading so the out parameter has a value even when no
                // second result set is returned.
                total = 0;
                while (dr.Read())
                {
                    EntYbFriendList entity = new EntYbFriendList();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.FriendUserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.FriendNickName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.Images = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.Memo = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.GroupId = dr.GetInt32(5);
                    }
                    
                    EntYbFriendListList.Add(entity);
                }
                // If there is no second result set or it has no row, total stays 0; the value is
                // read with GetInt32, so that column has to be an int even though total is a long.
                if (dr.NextResult())
                    if (dr.Read())
                    {
                        total = dr.GetInt32(0);
                    }

                dr.Close();
            }

            return EntYbFriendListList;
        }
        #endregion

        /// <summary>
        /// 根据strFilter得到一个对象实体
        /// </summary>
        public EntYbFriendList GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // TOP 1 with no ORDER BY means that when the filter matches several rows, which one is
            // returned is up to the database.
            strSql.Append("select top 1 * from YbFriendList ");
            strSql.Append(" where ");

            // The where keyword is always appended, so strFilter must be a non-empty condition
            // such as "FriendUserName='x'".
            strSql.Append(string.Format("{0}",strFilter));

            EntYbFriendList entity = new EntYbFriendList();
            DataTable dt=null;
			try
			{
				dt=DbHelper.GetDataTable(strSql.ToString());
			}
			catch{}
            // A query that threw leaves dt null and returns null, the same result as finding no
            // row below.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
			{
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["FriendUserName"]))
				{
					entity.FriendUserName=Convert.ToString(dt.Rows[0]["FriendUserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["FriendNickName"]))
				{
					entity.FriendNickName=Convert.ToString(dt.Rows[0]["FriendNickName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Images"]))
				{
					entity.Images=Convert.ToString(dt.Rows[0]["Images"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
				{
					entity.Memo=Convert.ToString(dt.Rows[0]["Memo"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["GroupId"]))
				{
					entity.GroupId=Convert.ToInt32(dt.Rows[0]["GroupId"]);
				}

                return entity;
			}
			return null;
        }

        /// <summary>
        /// strSingle is spliced into the select list, so it must be a column or expression valid
        /// for this table; strFilter is appended as the where condition.
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strRet = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbFriendList", strSingle));
            // Only the empty string skips the where clause.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}",strFilter));
            }
            DataTable dt=null;
			try
			{
				dt=DbHelper.GetDataTable(strSql.ToString());
			}
			catch{}
			if(dt != null && dt.Rows.Count>0)
            {

            	// The comparison upper-cases strSingle, so "memo" and "Memo" both become "MEMO"
            	// and read the Memo column; a strSingle that is not one of the six column names
            	// still runs the query but leaves the result empty.
            	if ("USERNAME" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
					{
						strRet=dt.Rows[0]["UserName"].ToString();
					}
				}
            	if ("FRIENDUSERNAME" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(dt.Rows[0]["FriendUserName"]))
					{
						strRet=dt.Rows[0]["FriendUserName"].ToString();
					}
				}
            	if ("FRIENDNICKNAME" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(dt.Rows[0]["FriendNickName"]))
					{
						strRet=dt.Rows[0]["FriendNickName"].ToString();
					}
				}
            	if ("IMAGES" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(dt.Rows[0]["Images"]))
					{
						strRet=dt.Rows[0]["Images"].ToString();
					}
				}
            	if ("MEMO" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
					{
						strRet=dt.Rows[0]["Memo"].ToString();
					}
				}
            	if ("GROUPID" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(dt.Rows[0]["GroupId"]))
					{
						// GroupId is returned as its string form, e.g. 3 becomes "3".
						strRet=dt.Rows[0]["GroupId"].ToString();
					}
				}
            }
            // The result is an empty string when no row came back, the query threw, the value was
            // NULL or strSingle named no known column.
            return strRet.ToString();
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Stays 0 when the query throws, since dt is then null and the assignment below is
            // skipped.
            int recordCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbFriendList ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                // An empty or null filter counts every row in the table.
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt=null;
			try
			{
				dt=DbHelper.GetDataTable(strSql.ToString());
			}
			catch{}
			if (dt != null && dt.Rows[0] != null)
            {
				// Count(*) yields one row with one column, so the count is read from cell [0][0].
				recordCount=Convert.ToInt32(dt.Rows[0][0]);
			}
            return recordCount;           
        }

        #region 事务函数

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DictionaryEntry TAdd(EntYbFriendList entity)
        {
            // Builds the same SQL as Add but returns it rather than running it, with the statement
            // text as the Key and its parameters as the Value.
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sl = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sl != null)
            {
                strSql = SqlBuilder.BuilderSQL(sl, "ADD", "YbFriendList", out parameters);
                // The new GUID follows "--", so it sits inside an SQL line comment and leaves the
                // statement unchanged while making every Key distinct, which lets two identical
                // statements coexist in a keyed collection.
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DictionaryEntry TUpdate(EntYbFriendList entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sl = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sl != null)
            {
                // Same as TAdd, with "EDIT" selecting the statement form.
                strSql = SqlBuilder.BuilderSQL(sl, "EDIT", "YbFriendList", out parameters);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DictionaryEntry TDelete(EntYbFriendList entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sl = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sl != null)
            {
                // Same as TAdd, with "DEL" selecting the statement form.
                strSql = SqlBuilder.BuilderSQL(sl, "DEL", "YbFriendList", out parameters);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }
        #endregion 事务函数
        
    }
}
