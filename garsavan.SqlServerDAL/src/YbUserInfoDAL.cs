/*
 * Reads and writes rows of the YbUserInfo table through the static DbHelper and SqlBuilder
 * helpers, mapping the UserName, NickName and Flag columns onto EntYbUserInfo objects. Lookups by
 * user name bind the name as a parameter, while the list, filter, single-value and count queries
 * splice caller-supplied text straight into the SQL. Add, Update and Delete turn the entity's
 * ChangeProperty metadata into a statement through SqlBuilder and report the outcome as a bool.
 * TAdd, TUpdate and TDelete build the same statements but return the SQL text and parameters
 * instead of running them.
 */
namespace garsavan.SqlServerDAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using garsavan.Entity;
    using garsavan.IDAL;
    using garsavan.Utility;

    /// <summary>
    /// Has no fields, so every call builds its own SQL and parameter list and nothing carries over
    /// between calls.
    /// </summary>
    public class YbUserInfoDAL : IYbUserInfoDAL
    {
        /// <summary>
        /// Passes the SQL text through unchanged and returns whatever DataSet DbHelper produces;
        /// nothing here limits it to the YbUserInfo table.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// The count query yields one number, which DbHelper.Exists turns into the returned bool;
        /// the user name travels as a parameter, not as SQL text.
        /// </summary>
        public bool Exists(string userName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbUserInfo");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");

            // The metadata is created without a value and the value is set on the next step; its
            // name must match the @userName placeholder in the SQL text.
            List<SqlMetaData> sParam = new List<SqlMetaData>()
            {new SqlMetaData("@userName", DbType.String, true) };


            sParam[0].ColValue = userName;
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(sParam));
            DbHelper helper = new DbHelper();
            helper.Dispose();
            return result;
        }

        /// <summary>
        /// Returns false when ChangeProperty is null, when no row is affected, or when executing
        /// the statement throws, because the catch discards the exception; callers cannot tell
        /// these cases apart.
        /// </summary>
        public bool Add(EntYbUserInfo entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                // "ADD" selects the insert form, and SqlBuilder fills InsertParameters for the
                // placeholders in the returned SQL. This call sits outside the try block, so an
                // exception from it reaches the caller.
                sql = SqlBuilder.BuilderSQL(ParamMeta, "ADD", "YbUserInfo", out InsertParameters);
                try
                {
                    int i = DbHelper.ExecuteCommand(sql, InsertParameters);
                    // Any positive affected-row count means success; a count of 0 gives false.
                    if (i > 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same flow as Add with the "EDIT" form, so SqlBuilder derives both the changed columns
        /// and the row condition from ChangeProperty alone. An update that matches no row returns
        /// false, just like one that fails.
        /// </summary>
        public bool Update(EntYbUserInfo entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "EDIT", "YbUserInfo", out InsertParameters);
                try
                {
                    int i = DbHelper.ExecuteCommand(sql.ToString(), InsertParameters);
                    if (i > 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same flow as Add with the "DEL" form; a delete that matches no row returns false.
        /// </summary>
        public bool Delete(EntYbUserInfo entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "DEL", "YbUserInfo", out InsertParameters);
                try
                {
                    int i = DbHelper.ExecuteCommand(sql.ToString(), InsertParameters);
                    if (i > 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Only the first row is mapped if several share the user name. An exception from the query
        /// is swallowed and leaves dt null, so a database failure and a missing user both return
        /// null.
        /// </summary>
        public EntYbUserInfo GetEntity(string userName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbUserInfo ");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");

            List<SqlMetaData> sParam = new List<SqlMetaData>()
            {new SqlMetaData("@userName", DbType.String, true) };


            sParam[0].ColValue = userName;
            EntYbUserInfo entity = new EntYbUserInfo();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(sParam));
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            // Columns are read by name, so the result must contain UserName, NickName and Flag; a
            // missing column throws here, outside the try. A DBNull column leaves that property at
            // its default.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["NickName"]))
                {
                    entity.NickName = Convert.ToString(dt.Rows[0]["NickName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    // Convert.ToBoolean accepts a bool value directly and treats any non-zero
                    // number as true.
                    entity.Flag = Convert.ToBoolean(dt.Rows[0]["Flag"]);
                }
                dt.Dispose();
                return entity;
            }
            else { return null; }
        }

        /// <summary>
        /// Builds an unparameterised query: an intTop above 0 adds a TOP clause, and a non-empty
        /// strWhere or strOrderBy is appended verbatim. For example GetList(5, "Flag=1",
        /// "UserName") gives "select top 5 *  from YbUserInfo  where Flag=1 order by UserName".
        /// Query errors are not caught here and reach the caller.
        /// </summary>
        public List<EntYbUserInfo> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbUserInfo ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbUserInfo> list = new List<EntYbUserInfo>();

            // Values are read by ordinal, so the select * must return UserName, NickName and Flag
            // as columns 0, 1 and 2; another column order would put values into the wrong
            // properties or make the typed getters throw.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    EntYbUserInfo model = new EntYbUserInfo();
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        model.UserName = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        model.NickName = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        model.Flag = reader.GetBoolean(2);
                    }

                    list.Add(model);
                }
                reader.Close();
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Calls the stored procedure named pagination with the table name, the field list "*", the
        /// sort field, page size, page index, order type and filter, all as parameters. The first
        /// result set holds the page's rows, mapped by ordinal as in GetList. How the procedure
        /// reads page numbering, order type and the filter is decided by the procedure itself.
        /// </summary>
        public List<EntYbUserInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            #region 存储过程参数
            List<SqlMetaData> ParamMeta = new List<SqlMetaData>();
            SqlMetaData md = new SqlMetaData("@tblname", "YbUserInfo", DbType.String, false);
            ParamMeta.Add(md);
            md = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            ParamMeta.Add(md);
            md = new SqlMetaData("@fldName", sortField, DbType.String, false);
            ParamMeta.Add(md);
            md = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            ParamMeta.Add(md);
            md = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            ParamMeta.Add(md);
            md = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            ParamMeta.Add(md);
            md = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            ParamMeta.Add(md);
            #endregion
            List<EntYbUserInfo> list = new List<EntYbUserInfo>();
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(ParamMeta)))
            {
                // An out parameter must be assigned before the method returns; setting it first
                // keeps total at 0 when no second result set follows.
                total = 0;
                while (reader.Read())
                {
                    EntYbUserInfo model = new EntYbUserInfo();
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        model.UserName = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        model.NickName = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        model.Flag = reader.GetBoolean(2);
                    }
                    list.Add(model);
                }
                // If a second result set exists, its first column in the first row is read with
                // GetInt32 and widened into the long total.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        total = reader.GetInt32(0);
                    }
                }
                reader.Close();
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            return list;
        }

        /// <param name="strFilter">字符串:为Orbject的Filter值</param>
        public EntYbUserInfo GetEntityByFilter(string strFilter)
        {
            // strFilter is appended after "where" unchanged, so it must be a complete SQL
            // condition; an empty filter leaves a bare "where", the query fails and the catch
            // turns that into a null result. TOP 1 without an order by takes whichever matching
            // row the server returns first.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select top 1 * from YbUserInfo ");

            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntYbUserInfo entity = new EntYbUserInfo();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {

                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);

                }
                if (!Convert.IsDBNull(dt.Rows[0]["NickName"]))
                {
                    entity.NickName = Convert.ToString(dt.Rows[0]["NickName"]);

                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    entity.Flag = Convert.ToBoolean(dt.Rows[0]["Flag"]);

                }
                return entity;
            }
            else { return null; }
        }

        /// <summary>
        /// Returns a value only when strSingle names UserName, NickName or Flag, compared
        /// case-insensitively. Any other column name, a DBNull, no matching row or a swallowed
        /// query error gives an empty string. For example "nickname" uppercases to "NICKNAME",
        /// matches the second test and returns that column's text.
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();

            strSql.Append(string.Format("select top 1 {0} from YbUserInfo", strSingle));

            // Only the exact empty string skips the where clause; a null filter still appends "
            // where " with nothing after it, so the query fails and the result is an empty string.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    strReturn = dt.Rows[0]["UserName"].ToString();
                }
                if ("NICKNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["NickName"]))
                {
                    strReturn = dt.Rows[0]["NickName"].ToString();
                }
                if ("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    strReturn = dt.Rows[0]["Flag"].ToString();
                }
            }
            return strReturn.ToString();
        }

        /// <summary>
        /// Counts the rows matching the optional raw filter; a null or empty filter counts every
        /// row. A query error leaves dt null and returns 0, so a failure reads the same as an empty
        /// table.
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int returnValue = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbUserInfo ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            // Count(*) with no group by returns exactly one row, so Rows[0] is present whenever dt
            // was set.
            if (dt != null && dt.Rows[0] != null)
            {
                returnValue = Convert.ToInt32(dt.Rows[0][0]);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds the same insert as Add without executing it. The key is the SQL plus "--" and a
        /// new GUID, so two identical statements still get distinct keys, and the suffix sits in an
        /// SQL line comment after the statement. Value holds the DbParameter array. With a null
        /// ChangeProperty the returned entry has a null Key and a null Value.
        /// </summary>
        public DictionaryEntry TAdd(EntYbUserInfo entity)
        {
            DictionaryEntry dEntry = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "ADD", "YbUserInfo", out InsertParameters);
                dEntry.Key = sql + "--" + System.Guid.NewGuid().ToString();
                dEntry.Value = InsertParameters;
            }
            return dEntry;
        }

        /// <summary>
        /// Same as TAdd, built from the "EDIT" form.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUserInfo entity)
        {
            DictionaryEntry dEntry = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "EDIT", "YbUserInfo", out InsertParameters);
                dEntry.Key = sql + "--" + System.Guid.NewGuid().ToString();
                dEntry.Value = InsertParameters;
            }
            return dEntry;
        }

        /// <summary>
        /// Same as TAdd, built from the "DEL" form.
        /// </summary>
        public DictionaryEntry TDelete(EntYbUserInfo entity)
        {
            DictionaryEntry dEntry = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "DEL", "YbUserInfo", out InsertParameters);
                dEntry.Key = sql + "--" + System.Guid.NewGuid().ToString();
                dEntry.Value = InsertParameters;
            }
            return dEntry;
        }
    }
}
