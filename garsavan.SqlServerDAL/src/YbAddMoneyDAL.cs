/*
 * Reads and writes rows of the YbAddMoney table and maps them to EntYbAddMoney objects, running
 * every statement through static DbHelper calls. Add, Update and Delete pass the entity's
 * ChangeProperty metadata to SqlBuilder.BuilderSQL with a mode string ("ADD", "EDIT", "DEL") and
 * run the generated SQL and parameters. TAdd, TUpdate and TDelete build the same statements but
 * only return them, paired with their parameters, in a DictionaryEntry. The read methods map
 * columns by name when they use a DataTable and by position 0–5 when they use a data reader. Most
 * methods catch database errors and return false, null, 0 or an empty string instead.
 */
using System; 
 using System.Data;
 using garsavan.Entity;
 using garsavan.IDAL;
 using garsavan.Utility;
 using System.Text;
 using System.Collections.Generic;


 namespace garsavan.SqlServerDAL 
 {
    /// <summary>
    /// No instance fields are declared, so instances hold no state between calls.
    /// </summary>
    public class YbAddMoneyDAL : IYbAddMoneyDAL
    {
        #region  IYbAddMoneyDAL成员
        /// <summary>
        /// 通过SQL语句获取DataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller supplies the whole statement; no parameters are attached.
            return DbHelper.GetDataSet(sql);
        }

        #region  成员方法

        /// <summary>
        /// 是否已经存在该记录
        /// </summary>
        public bool Exists(Int64 id)
        {
            StringBuilder strSql = new StringBuilder();
            // The query returns the number of rows with this id, and DbHelper.Exists turns that
            // into the bool result.
            strSql.Append("select count(1) from YbAddMoney");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            //调用SqlBuilder生成参数
            List<SqlMetaData> list = new List<SqlMetaData>()
            {
                 new SqlMetaData("@id", DbType.String ,true)
			     
            };
            //设置值
            list[0].ColValue = id;
            using (DbHelper cmd = new DbHelper())
            {
                // The call is static, so the DbHelper created by the using block is not involved
                // in the query; it is only disposed when the block ends.
                return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(list));
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbAddMoney entity)
        {
            bool result = false;
            string strSQL = String.Empty;
            // ChangeProperty holds the column metadata and values that SqlBuilder turns into the
            // statement; when it is null nothing runs and the method returns false.
            List<SqlMetaData> list = entity.ChangeProperty;
            System.Data.Common.DbParameter[] p = null;
            if (list != null)
            {
                // The "ADD" mode selects the statement kind, and p receives the parameter array
                // that matches the placeholders in strSQL.
                strSQL = SqlBuilder.BuilderSQL(list, "ADD", "YbAddMoney", out p);
                try
                {
                    // Success means at least one affected row; zero rows or an exception both give
                    // false, so the caller cannot tell which happened.
                    int rows = DbHelper.ExecuteCommand(strSQL, p);
                    if (rows > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbAddMoney entity)
        {
            bool result = false;
            string strSQL = String.Empty;
            List<SqlMetaData> list = entity.ChangeProperty;
            System.Data.Common.DbParameter[] p = null;
            if (list != null)
            {
                // Same flow as Add with the "EDIT" mode; SqlBuilder decides from the metadata
                // which columns are set and which form the WHERE clause.
                strSQL = SqlBuilder.BuilderSQL(list, "EDIT", "YbAddMoney", out p);
                try
                {
                    // Updating an id that does not exist affects 0 rows, so the method returns
                    // false without any exception.
                    int rows = DbHelper.ExecuteCommand(strSQL.ToString(), p);
                    if (rows > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbAddMoney entity)
        {
            bool result = false;
            string strSQL = String.Empty;
            List<SqlMetaData> list = entity.ChangeProperty;
            System.Data.Common.DbParameter[] p = null;
            if (list != null)
            {
                // The "DEL" mode builds the delete statement from the same metadata list.
                strSQL = SqlBuilder.BuilderSQL(list, "DEL", "YbAddMoney", out p);
                try
                {
                    // Deleting a row that is already gone affects 0 rows and returns false.
                    int rows = DbHelper.ExecuteCommand(strSQL.ToString(), p);
                    if (rows > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbAddMoney GetEntity(Int64 id)
        {

            StringBuilder strSql = new StringBuilder();
            // The columns are read by name below, so their order in the table does not matter
            // here, unlike in GetList.
            strSql.Append("select * from YbAddMoney ");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            //调用SqlBuilder生成参数
            List<SqlMetaData> list = new List<SqlMetaData>()
            {
                new SqlMetaData("@id", DbType.String ,true)
			     
            };

            //设置值
            list[0].ColValue = id;
            // The model is created before the query but is returned only when a row is found.
            EntYbAddMoney model = new EntYbAddMoney();
            DataTable dt = null;
            try
            {
                // A database error is swallowed and leaves dt null, so it ends in the same null
                // result as "not found".
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(list));
            }
            catch
            {

            }
            finally
            {
                new DbHelper().Dispose();
            }
            // Only the first row is mapped; the id match is expected to return at most one row.
            if (dt != null && dt.Rows.Count > 0)
            {
                // A DBNull column leaves that property at its default value.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    model.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CardPassword"]))
                {
                    model.CardPassword = Convert.ToString(dt.Rows[0]["CardPassword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddUser"]))
                {
                    model.AddUser = Convert.ToString(dt.Rows[0]["AddUser"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    model.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddDate"]))
                {
                    model.AddDate = Convert.ToDateTime(dt.Rows[0]["AddDate"]);
                }
                // The table is disposed only on the found path, just before returning.
                dt.Dispose();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbAddMoney> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // An intTop of 0 or less means no row limit; for example, intTop 10 produces "select
            // top 10 *  from YbAddMoney ".
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbAddMoney ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere and strOrderBy are raw SQL fragments without their keywords, for
                // example "UserName='a'" and "AddDate desc".
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbAddMoney> list = new List<EntYbAddMoney>();

            // The reader is not wrapped in try/catch, so database errors reach the caller, unlike
            // in GetEntity.
            using (System.Data.Common.DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {

                while (dr.Read())
                {
                    EntYbAddMoney model = new EntYbAddMoney();
                    // Columns are read by ordinal in the order Id, CardPassword, UserName,
                    // AddUser, Money, AddDate, so "select *" must return them in that order. The
                    // typed getters such as GetInt64 and GetDouble also expect the stored types to
                    // match.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.CardPassword = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.UserName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.AddUser = dr.GetString(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.Money = dr.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.AddDate = dr.GetDateTime(5);
                    }
                    list.Add(model);
                }
                // The reader is closed before the list is returned; the outer using also disposes
                // it.
                dr.Close();
                using (DbHelper cmd = new DbHelper())
                {
                    return list;
                }
            }


        }

        /// <summary>
        /// 获得分页的数据列表
        /// </summary>
        public List<EntYbAddMoney> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Builds the input list for the "pagination" stored procedure: table name, "*" as the
            // field list, sort field, page size, page index, order type and where clause.
            List<SqlMetaData> list = new List<SqlMetaData>();
            SqlMetaData d = new SqlMetaData("@tblname", "YbAddMoney", DbType.String, false);
            list.Add(d);
            d = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            list.Add(d);
            d = new SqlMetaData("@fldName", sortField, DbType.String, false);
            list.Add(d);
            d = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            list.Add(d);
            // The page number is passed as given; whether the first page is 0 or 1 is decided by
            // the procedure.
            d = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            list.Add(d);
            d = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            list.Add(d);
            d = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            list.Add(d);
            List<EntYbAddMoney> resultList = new List<EntYbAddMoney>();
            using (System.Data.Common.DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(list)))
            {
                // total is set before reading, so it stays 0 when the procedure returns no second
                // result set or that set is empty.
                total = 0;
                // The first result set holds the page rows, mapped by ordinal in the same column
                // order as GetList.
                while (dr.Read())
                {
                    EntYbAddMoney model = new EntYbAddMoney();
                    if (!System.Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.Id = dr.GetInt64(0);
                    }
                    if (!System.Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.CardPassword = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.UserName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.AddUser = dr.GetString(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.Money = dr.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.AddDate = dr.GetDateTime(5);
                    }
                    resultList.Add(model);
                }
                // The second result set's first column is read as the total row count; GetInt32
                // means it must be an int, which is widened to the long out parameter.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
                dr.Close();
                using (DbHelper cmd = new DbHelper())
                {
                    return resultList;
                }
            }
        }

        /// <summary>
        /// 通过过滤条件获取实体记录
        /// </summary>
        public EntYbAddMoney GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // "top 1" with no ORDER BY means that, when several rows match, the database chooses
            // which one is returned.
            strSql.Append("select top 1 * from YbAddMoney ");
            strSql.Append(" where ");
            // The filter is inserted as raw SQL after WHERE; unlike GetRecordCount, this method
            // always adds the WHERE keyword.
            strSql.Append(string.Format("{0}", strFilter));
            EntYbAddMoney model = new EntYbAddMoney();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {

            }
            finally
            {
                new DbHelper().Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Mapping by column name matches GetEntity, so the result has the same shape as a
                // lookup by id.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    model.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CardPassword"]))
                {
                    model.CardPassword = Convert.ToString(dt.Rows[0]["CardPassword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddUser"]))
                {
                    model.AddUser = Convert.ToString(dt.Rows[0]["AddUser"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    model.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddDate"]))
                {
                    model.AddDate = Convert.ToDateTime(dt.Rows[0]["AddDate"]);
                }

                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the text form of one column from the first row, chosen by strSingle. A value is
        /// returned only when strSingle matches one of the six column names, ignoring case; for
        /// example, "money" becomes "MONEY" and reads the Money column.
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string reValue = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is inserted into the select list as written, so it also decides which
            // column the DataTable contains.
            strSql.Append(string.Format("select top 1 {0} from YbAddMoney", strSingle));
            // Only the exact empty string leaves out the WHERE clause.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {

            }
            finally
            {
                new DbHelper().Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each check is separate and at most one can match; any other strSingle, such as
                // an expression, leaves reValue empty.
                if ("ID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    {
                        reValue = dt.Rows[0]["Id"].ToString();
                    }
                }
                if ("CARDPASSWORD" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["CardPassword"]))
                    {
                        reValue = dt.Rows[0]["CardPassword"].ToString();
                    }
                }
                if ("USERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    {
                        reValue = dt.Rows[0]["UserName"].ToString();
                    }
                }
                if ("ADDUSER" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["AddUser"]))
                    {
                        reValue = dt.Rows[0]["AddUser"].ToString();
                    }
                }
                if ("MONEY" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                    {
                        // The number is formatted with ToString, so its text follows the current
                        // culture.
                        reValue = dt.Rows[0]["Money"].ToString();
                    }
                }
                if ("ADDDATE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["AddDate"]))
                    {
                        // The date is formatted with the current culture, so its text depends on
                        // the machine's settings.
                        reValue = dt.Rows[0]["AddDate"].ToString();
                    }
                }

            }
            // An empty result can mean no row, a NULL value, an unknown column name or a swallowed
            // query error.
            return reValue.ToString();
        }


        /// <summary>
        /// 获得记录数的大小
        /// </summary>
        /// <param name="strFilter">过滤条件</param>
        /// <returns>返回记录数(0:表示没有记录或出错)</returns>
        public int GetRecordCount(string strFilter)
        {
            // 0 is returned both when no rows match and when the query fails.
            int intReInt = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbAddMoney ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {

            }
            finally
            {
                new DbHelper().Dispose();
            }
            // A failed query leaves dt null, giving 0; a successful Count(*) always returns
            // exactly one row, so Rows[0] exists.
            if (dt != null)
            {
                if (dt.Rows[0] != null)
                {
                    // The single count value is in the first column of that row.
                    intReInt = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            return intReInt;
        }

        #endregion  成员方法
        #region  事务处理
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TAdd(EntYbAddMoney entity)
        {
            // Builds the same insert as Add but does not run it, so the caller can run several
            // statements together. The key is the SQL plus "--" and a new GUID, which gives
            // identical statements distinct dictionary keys; if the key is run as SQL, "--" turns
            // the GUID into a line comment.
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
            string strSQL = String.Empty;
            List<SqlMetaData> list = entity.ChangeProperty;
            System.Data.Common.DbParameter[] p = null;
            if (list != null)
            {
                strSQL = SqlBuilder.BuilderSQL(list, "ADD", "YbAddMoney", out p);
                entry.Key = strSQL + "--" + Guid.NewGuid().ToString();
                entry.Value = p;
            }
            // When ChangeProperty is null, the default entry comes back with both Key and Value
            // null.
            return entry;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TUpdate(EntYbAddMoney entity)
        {
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
            string strSQL = String.Empty;
            List<SqlMetaData> list = entity.ChangeProperty;
            System.Data.Common.DbParameter[] p = null;
            if (list != null)
            {
                // Same key scheme as TAdd, using the "EDIT" statement.
                strSQL = SqlBuilder.BuilderSQL(list, "EDIT", "YbAddMoney", out p);
                entry.Key = strSQL + "--" + Guid.NewGuid().ToString();
                entry.Value = p;
            }
            return entry;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TDelete(EntYbAddMoney entity)
        {
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
            string strSQL = String.Empty;
            List<SqlMetaData> list = entity.ChangeProperty;
            System.Data.Common.DbParameter[] p = null;
            if (list != null)
            {
                // Same key scheme as TAdd, using the "DEL" statement; the parameters in Value must
                // stay paired with this key's SQL.
                strSQL = SqlBuilder.BuilderSQL(list, "DEL", "YbAddMoney", out p);
                entry.Key = strSQL + "--" + Guid.NewGuid().ToString();
                entry.Value = p;
            }
            return entry;
        }
        #endregion
        #endregion
    }
}
