/*
 * Maps the YbLoginLog table to EntYbLoginLog objects through the static DbHelper and SqlBuilder
 * helpers. Add, Update and Delete turn the entity's ChangeProperty list into a statement with
 * SqlBuilder.BuilderSQL and run it at once, reporting success as a bool. The read methods either
 * bind an id parameter or splice caller-supplied SQL fragments into the query text, then copy the
 * Id, IPAddress, City and LoginDate columns into entities, skipping DBNull values. The T-prefixed
 * methods build the same statements as Add, Update and Delete but only return the SQL and its
 * parameters as a DictionaryEntry, so a caller can run several of them together later.
 */
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbLoginLogDAL
	/// </summary>
	public class YbLoginLogDAL : IYbLoginLogDAL
	{
        /// <summary>
        /// 根据sql语句返回dataset
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The sql text is passed straight through, so the caller supplies the whole statement.
            return DbHelper.GetDataSet(sql);
        }


        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
		{
            StringBuilder strSql = new StringBuilder();
            // count(1) gives one row holding the number of matches; what counts as existing is
            // decided inside DbHelper.Exists.
            strSql.Append("select count(1) from YbLoginLog");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            List<SqlMetaData> sqlMetaDataList = new List<SqlMetaData>
            {
                new SqlMetaData("@id", DbType.String, true)
            };
            // The long id is set as the value after construction; the parameter itself was
            // declared with DbType.String above.
            sqlMetaDataList[0].ColValue = id;
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(sqlMetaDataList));
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
            return result;
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbLoginLog entity)
        {
            // Starts as false so every path that does not reach a positive affected-row count
            // reports failure.
            bool recode = false;
            string sqlstr = string.Empty;

            //构建sql语句返回sqlMetaDataList参数值集合
            List<SqlMetaData> sqlMetaDataList = entity.ChangeProperty;
            DbParameter[] dbParameters = null;
            



           
            // A null ChangeProperty list means no statement is built and nothing runs against the
            // database.
            if (sqlMetaDataList != null)
            {
                // The "ADD" code tells SqlBuilder which kind of statement to build for the
                // YbLoginLog table, and it fills dbParameters through the out argument.
                sqlstr = SqlBuilder.BuilderSQL(sqlMetaDataList, "ADD", "YbLoginLog", out dbParameters);
                try
                {
                    int i = DbHelper.ExecuteCommand(sqlstr, dbParameters);
                    // Success means at least one row was affected, so an insert that affects zero
                    // rows also returns false.
                    if (i > 0)
                    {
                        recode = true;
                    }
                }
                catch
                {
                    // Any exception from building or running the command is swallowed here and
                    // surfaces only as a false result.
                    recode = false;
                }
            }
            else
            {
                recode = false;
            }

            return recode;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbLoginLog entity)
        {
            bool recode = false;
            string sqlstr = string.Empty;

            //构建sql语句返回sqlMetaDataList参数值集合
            List<SqlMetaData> sqlMetaDataList = entity.ChangeProperty;
            DbParameter[] dbParameters = null;

            if (sqlMetaDataList != null)
            {
                // Same flow as Add, with the "EDIT" code; which columns form the WHERE clause is
                // decided by SqlBuilder from the metadata.
                sqlstr = SqlBuilder.BuilderSQL(sqlMetaDataList, "EDIT", "YbLoginLog", out dbParameters);
                try
                {
                    //将sql语句作为参数，执行方法
                    int i = DbHelper.ExecuteCommand(sqlstr.ToString(), dbParameters);
                    // An update that matches no row affects zero rows and returns false, the same
                    // as a failure.
                    if (i > 0)
                    {
                        recode = true;
                    }
                }
                catch
                {
                    recode = false;
                }
            }
            else
            {
                recode = false;
            }

            return recode;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbLoginLog entity)
        {
            bool recode = false;
            string sqlstr = string.Empty;

            //构建sql语句返回sqlMetaDataList参数值集合
            List<SqlMetaData> sqlMetaDataList = entity.ChangeProperty;
            DbParameter[] dbParameters = null;

            if (sqlMetaDataList != null)
            {
                // Same flow as Add, with the "DEL" code passed to SqlBuilder.
                sqlstr = SqlBuilder.BuilderSQL(sqlMetaDataList, "DEL", "YbLoginLog", out dbParameters);
                try
                {
                    //将sql语句作为参数，执行方法
                    int i = DbHelper.ExecuteCommand(sqlstr.ToString(), dbParameters);
                    // Deleting an id that does not exist affects zero rows and so returns false.
                    if (i > 0)
                    {
                        recode = true;
                    }
                }
                catch
                {
                    recode = false;
                }
            }
            else
            {
                recode = false;
            }

            return recode;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbLoginLog GetEntity(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbLoginLog ");
            strSql.Append(" where ");
            strSql.Append("id=@id");

            List<SqlMetaData> sqlMetaDataList = new List<SqlMetaData>
            {
                new SqlMetaData("@id", DbType.String, true)
            };
            sqlMetaDataList[0].ColValue = id;

            // The entity is created before the query, but it is only returned if a row comes back.
            EntYbLoginLog entity = new EntYbLoginLog();
            DataTable dt = null;
            try
            {
                // If GetDataTable throws, the catch below leaves dt null, and the method returns
                // null just as it does when no row matches.
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(sqlMetaDataList));
                DbHelper dbHelper0 = new DbHelper();
                dbHelper0.Dispose();
            }
            catch
            {
                DbHelper dbHelper0 = new DbHelper();
                dbHelper0.Dispose();
            }

            // Only the first row is used; the id condition is expected to match at most one row.
            if (dt != null && dt.Rows.Count > 0)
            {

                // Columns are read by name, and a DBNull value leaves the property at its default
                // instead of throwing in Convert.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    //实体类赋值 
                    entity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["IPAddress"]))
                {
                    //实体类赋值 
                    entity.IPAddress = Convert.ToString(dt.Rows[0]["IPAddress"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["City"]))
                {
                    //实体类赋值 
                    entity.City = Convert.ToString(dt.Rows[0]["City"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["LoginDate"]))
                {
                    //实体类赋值 
                    entity.LoginDate = Convert.ToDateTime(dt.Rows[0]["LoginDate"]);
                }
                dt.Dispose();
                return entity;
            }
            else
            {
                // Null means both "no such id" and "query failed", so callers must null-check.
                return null;
            }
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntYbLoginLog> GetList(int intTop,string strWhere,string strOrderBy)
		{
			// Builds the whole query as text. For example, intTop 10, strWhere "City='X'" and
			// strOrderBy "LoginDate desc" produce roughly "select top 10 * from YbLoginLog where
			// City='X' order by LoginDate desc".
			StringBuilder strSql=new StringBuilder();
			// A zero or negative intTop drops the TOP clause and returns every matching row.
			if (intTop>0)
			{
				strSql.Append("select top "+intTop+" * ");
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbLoginLog ");
			// strWhere and strOrderBy are raw SQL fragments, not parameters, so they must already
			// be valid SQL for this table.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}
            List<EntYbLoginLog> list = new List<EntYbLoginLog>();
            // The using block disposes the reader even if mapping a row throws.
            using (DbDataReader drReader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (drReader.Read())
                {
                    //实体类赋值 
                    EntYbLoginLog entity = new EntYbLoginLog();
                    // Columns are read by position 0 to 3, so "select *" must return Id,
                    // IPAddress, City and LoginDate in that order with types Int64, String, String
                    // and DateTime, or the typed getters throw.
                    if (!Convert.IsDBNull(drReader.GetValue(0)))
                    {
                        entity.Id = drReader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(drReader.GetValue(1)))
                    {
                        entity.IPAddress = drReader.GetString(1);
                    }
                    if (!Convert.IsDBNull(drReader.GetValue(2)))
                    {
                        entity.City = drReader.GetString(2);
                    }
                    if (!Convert.IsDBNull(drReader.GetValue(3)))
                    {
                        entity.LoginDate = drReader.GetDateTime(3);
                    }
                    list.Add(entity);
                }
                drReader.Close();
                DbHelper dbHelper0 = new DbHelper();
                dbHelper0.Dispose();
            }
            // With no matching rows an empty list is returned, never null.
            return list;
    }

    /// <summary>
    /// 获得数据列表SqlServer存储过程分页方法
    /// </summary>
    /// <param name="sortField">排序字段</param>
    /// <param name="pagesize">每页多少条数据</param>
    /// <param name="page">当前页</param>
    /// <param name="total">返回总页数</param>
    /// <param name="orderby">排序类型(>,</param>
    /// <param name="strWhere">查询条件语句</param>
    /// <returns></returns>
    public List<EntYbLoginLog> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
    {
        // Each SqlMetaData pairs a stored procedure parameter name with its value and type;
        // together they describe the table, the field list, the sort field, the page size and
        // index, the sort direction and the filter.
        List<SqlMetaData> sqlMetaDatas = new List<SqlMetaData>();
        SqlMetaData sqlMeta;
        sqlMeta = new SqlMetaData("@tblname", "YbLoginLog", DbType.String, false);
        sqlMetaDatas.Add(sqlMeta);
        sqlMeta = new SqlMetaData("@strGetFields", "*", DbType.String, false);
        sqlMetaDatas.Add(sqlMeta);
        sqlMeta = new SqlMetaData("@fldName", sortField, DbType.String, false);
        sqlMetaDatas.Add(sqlMeta);
        sqlMeta = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
        sqlMetaDatas.Add(sqlMeta);
        sqlMeta = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
        sqlMetaDatas.Add(sqlMeta);
        sqlMeta = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
        sqlMetaDatas.Add(sqlMeta);
        // strWhere is passed as a parameter value, but how the procedure uses that text is decided
        // inside the procedure.
        sqlMeta = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
        sqlMetaDatas.Add(sqlMeta);

        DbParameter[] dbParameters = DbHelper.CreateParameter(sqlMetaDatas);

        List<EntYbLoginLog> entitys = new List<EntYbLoginLog>();
        // Runs the stored procedure named "pagination" instead of query text, so the rows and
        // their shape come from that procedure.
        using (DbDataReader drReader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, dbParameters))
        {
            // total is set before reading so it has a value even if the procedure returns no
            // second result set.
            total = 0;
            while (drReader.Read())
            {
                //实体类赋值 
                EntYbLoginLog entity = new EntYbLoginLog();
                // As in GetList, the columns are read by position, so the procedure's first result
                // set must start with Id, IPAddress, City and LoginDate in that order.
                if (!Convert.IsDBNull(drReader.GetValue(0)))
                {
                    entity.Id = drReader.GetInt64(0);
                }
                if (!Convert.IsDBNull(drReader.GetValue(1)))
                {
                    entity.IPAddress = drReader.GetString(1);
                }
                if (!Convert.IsDBNull(drReader.GetValue(2)))
                {
                    entity.City = drReader.GetString(2);
                }
                if (!Convert.IsDBNull(drReader.GetValue(3)))
                {
                    entity.LoginDate = drReader.GetDateTime(3);
                }
                entitys.Add(entity);
            }
            // The total comes from the first column of the first row of the second result set,
            // read as Int32; if there is no such row, total stays 0.
            if (drReader.NextResult() && drReader.Read())
            {
                total = drReader.GetInt32(0);
            }
            drReader.Close();
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }
        return entitys;
    }
    #endregion


    #region  ExtensionMethod

    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public EntYbLoginLog GetEntityByFilter(string strFilter)
    {
        StringBuilder strSql = new StringBuilder();
        // "top 1" means that when several rows match the filter, only whichever row the server
        // returns first is used, because there is no ORDER BY.
        strSql.Append("select top 1 * from YbLoginLog ");
        strSql.Append(" where ");
        // strFilter is inserted as raw SQL after "where", so it must not be empty, or the
        // statement ends in a bare WHERE and fails; that failure is swallowed and yields null.
        strSql.Append(string.Format("{0}", strFilter));

        EntYbLoginLog entity = new EntYbLoginLog();
        DataTable dt = null;
        try
        {
            // Unlike GetEntity, no parameters are bound; the whole condition lives in the text.
            dt = DbHelper.GetDataTable(strSql.ToString());
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }
        catch
        {
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }

        if (dt != null && dt.Rows.Count > 0)
        {

            // Columns are mapped by name with DBNull checks, the same as in GetEntity.
            if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
            {
                //实体类赋值 
                entity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
            }

            if (!Convert.IsDBNull(dt.Rows[0]["IPAddress"]))
            {
                //实体类赋值 
                entity.IPAddress = Convert.ToString(dt.Rows[0]["IPAddress"]);
            }

            if (!Convert.IsDBNull(dt.Rows[0]["City"]))
            {
                //实体类赋值 
                entity.City = Convert.ToString(dt.Rows[0]["City"]);
            }

            if (!Convert.IsDBNull(dt.Rows[0]["LoginDate"]))
            {
                //实体类赋值 
                entity.LoginDate = Convert.ToDateTime(dt.Rows[0]["LoginDate"]);
            }

            return entity;
        }
        else
        {
            // Null covers no match, an invalid filter and a failed query alike.
            return null;
        }
    }

    /// <summary>
    /// 获取单个字段的值
    /// </summary>
    /// <param name="strSingle">单个字符</param>
    /// <param name="strFilter">过滤语句</param>
    /// <returns>返回计算值</returns>
    public string GetSingleValue(string strSingle, string strFilter)
    {
        // Starts empty; the empty string is returned whenever no branch below matches or the value
        // is DBNull.
        string strValue = string.Empty;

        StringBuilder strSql = new StringBuilder();
        // strSingle is placed into the select list as raw text, so it is the column expression the
        // query returns.
        strSql.Append(string.Format("select top 1 {0} from YbLoginLog", strSingle));

        // Only an exact empty string skips the WHERE clause; the comparison does not test for
        // null.
        if (strFilter != "")
        {
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
        }

        DataTable dt = null;
        try
        {
            dt = DbHelper.GetDataTable(strSql.ToString());
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }
        catch
        {
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            // strSingle is matched against the four column names without regard to case. For
            // example, "ipaddress" becomes "IPADDRESS" and reads the IPAddress column, while an
            // expression such as "max(Id)" matches no branch and returns an empty string.
            if ("ID" == strSingle.ToUpper())
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    //实体类赋值 
                    strValue = dt.Rows[0]["Id"].ToString();
                }
            }
            if ("IPADDRESS" == strSingle.ToUpper())
            {
                if (!Convert.IsDBNull(dt.Rows[0]["IPAddress"]))
                {
                    //实体类赋值 
                    strValue = dt.Rows[0]["IPAddress"].ToString();
                }
            }
            if ("CITY" == strSingle.ToUpper())
            {
                if (!Convert.IsDBNull(dt.Rows[0]["City"]))
                {
                    //实体类赋值 
                    strValue = dt.Rows[0]["City"].ToString();
                }
            }
            if ("LOGINDATE" == strSingle.ToUpper())
            {
                if (!Convert.IsDBNull(dt.Rows[0]["LoginDate"]))
                {
                    //实体类赋值 
                    strValue = dt.Rows[0]["LoginDate"].ToString();
                }
            }

        }
        return strValue.ToString();
    }

    public int GetRecordCount(string strFilter)
    {
        // Holds the count and is returned as 0 when the query throws and dt stays null.
        int strValue = 0;

        StringBuilder strSql = new StringBuilder();
        strSql.Append("select Count(*) from YbLoginLog ");
        // Unlike GetSingleValue, this check treats both null and empty as "no filter" and counts
        // every row.
        if (!string.IsNullOrEmpty(strFilter))
        {
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
        }

        DataTable dt = null;
        try
        {
            dt = DbHelper.GetDataTable(strSql.ToString());
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }
        catch
        {
            DbHelper dbHelper0 = new DbHelper();
            dbHelper0.Dispose();
        }

        if (dt !=null && dt.Rows[0] != null)
        {
            // Count(*) always returns one row, so the first cell holds the count.
            strValue = Convert.ToInt32(dt.Rows[0][0]);
        }
        return strValue;
    }
    #endregion  ExtensionMethod


    #region  TransactionMethod
    /// <summary>
    /// 增加一条数据
    /// </summary>
    public System.Collections.DictionaryEntry TAdd(EntYbLoginLog entity)
    {
        // A default DictionaryEntry has a null Key and Value; the caller gets that back unchanged
        // when ChangeProperty is null.
        System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
        string sqlstr = string.Empty;

        //构建sql语句返回sqlMetaDataList参数值集合
        List<SqlMetaData> sqlMetaDataList = entity.ChangeProperty;
        DbParameter[] dbParameters = null;

        if (sqlMetaDataList != null)
        {
            sqlstr = SqlBuilder.BuilderSQL(sqlMetaDataList, "ADD", "YbLoginLog", out dbParameters);
            // In T-SQL, "--" starts a line comment, so the appended GUID does not change the
            // statement when it runs. It only makes each key unique, so two identical statements
            // can both be stored as keys.
            de.Key = sqlstr + "--" + Guid.NewGuid().ToString();
            // The parameters travel with the SQL in Value, so both must be used together when the
            // statement is run.
            de.Value = dbParameters;

        }

        return de;
    }

    /// <summary>
    /// 更新一条数据
    /// </summary>
    public System.Collections.DictionaryEntry TUpdate(EntYbLoginLog entity)
    {
        System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
        string sqlstr = string.Empty;

        //构建sql语句返回sqlMetaDataList参数值集合
        List<SqlMetaData> sqlMetaDataList = entity.ChangeProperty;
        DbParameter[] dbParameters = null;

        if (sqlMetaDataList != null)
        {
            // Builds the "EDIT" statement exactly as Update does, but returns it instead of
            // running it.
            sqlstr = SqlBuilder.BuilderSQL(sqlMetaDataList, "EDIT", "YbLoginLog", out dbParameters);
            de.Key = sqlstr + "--" + Guid.NewGuid().ToString();
            de.Value = dbParameters;
        }

        return de;
    }

    /// <summary>
    /// 删除一条数据
    /// </summary>
    public System.Collections.DictionaryEntry TDelete(EntYbLoginLog entity)
    {
        System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
        string sqlstr = string.Empty;

        //构建sql语句返回sqlMetaDataList参数值集合
        List<SqlMetaData> sqlMetaDataList = entity.ChangeProperty;
        DbParameter[] dbParameters = null;

        if (sqlMetaDataList != null)
        {
            // Builds the "DEL" statement exactly as Delete does; the same GUID comment suffix
            // keeps repeated deletes distinct as keys.
            sqlstr = SqlBuilder.BuilderSQL(sqlMetaDataList, "DEL", "YbLoginLog", out dbParameters);
            de.Key = sqlstr + "--" + Guid.NewGuid().ToString();
            de.Value = dbParameters;
        }

        return de;
    }
    #endregion  TransactionMethod
    }
}
