/*
 * Reads and writes rows of the YbVictualer table, mapping the VictualerId, VictualerName, FlatRoof
 * and Address columns onto EntYbVictualer objects through the static DbHelper and SqlBuilder
 * helpers. Lookups by id bind the id as a parameter, while the list, filter, single-value and
 * count queries append caller text to the SQL as it is. Add, Update and Delete run statements that
 * SqlBuilder derives from the entity's ChangeProperty and return a bool. TAdd, TUpdate and TDelete
 * return the built SQL and parameters without running them. Most single-result reads swallow query
 * errors and return null, an empty string or zero.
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
    /// Holds no fields; every method assembles its own SQL and parameters on each call.
    /// </summary>
    public class YbVictualerDAL : IYbVictualerDAL
    {
        /// <summary>
        /// Runs the given SQL text unchanged and returns DbHelper's DataSet; it is not tied to the
        /// YbVictualer table.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// DbHelper.Exists turns the single count from this query into the returned bool. The id is
        /// sent as a parameter, not spliced into the SQL text.
        /// </summary>
        public bool Exists(int victualerId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbVictualer");
            strSql.Append(" where ");
            strSql.Append("victualerId=@victualerId");

            // The metadata declares DbType.String although the value assigned below is an int; any
            // conversion between the two is left to DbHelper.CreateParameter.
            List<SqlMetaData> sParam = new List<SqlMetaData>()
            {new SqlMetaData("@victualerId", DbType.String, true) };


            sParam[0].ColValue = victualerId;
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(sParam));
            return result;
        }

        /// <summary>
        /// Returns false for a null ChangeProperty, for zero affected rows, or when execution
        /// throws, because the catch discards the exception; these cases look the same to the
        /// caller.
        /// </summary>
        public bool Add(EntYbVictualer entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                // "ADD" asks SqlBuilder for the insert form and fills InsertParameters for its
                // placeholders. The call is outside the try, so its exceptions propagate to the
                // caller.
                sql = SqlBuilder.BuilderSQL(ParamMeta, "ADD", "YbVictualer", out InsertParameters);
                try
                {
                    int i = DbHelper.ExecuteCommand(sql, InsertParameters);
                    // Success means at least one affected row; a count of 0 gives false.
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
        /// Same flow as Add with "EDIT"; both the updated columns and the row condition come from
        /// ChangeProperty through SqlBuilder. A statement that matches no row returns false, like a
        /// failed one.
        /// </summary>
        public bool Update(EntYbVictualer entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "EDIT", "YbVictualer", out InsertParameters);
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
        /// Same flow as Add with "DEL"; deleting a row that does not exist returns false.
        /// </summary>
        public bool Delete(EntYbVictualer entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "DEL", "YbVictualer", out InsertParameters);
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
        /// The empty catch discards any query exception and leaves dt null, so a failed query and
        /// an unknown id both return null. Only the first row is mapped.
        /// </summary>
        public EntYbVictualer GetEntity(int victualerId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbVictualer ");
            strSql.Append(" where ");
            strSql.Append("victualerId=@victualerId");

            List<SqlMetaData> sParam = new List<SqlMetaData>()
            {new SqlMetaData("@victualerId", DbType.String, true) };


            sParam[0].ColValue = victualerId;
            EntYbVictualer entity = new EntYbVictualer();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(sParam));
            }
            catch
            { }
            // Columns are read by name, so VictualerId, VictualerName, FlatRoof and Address must
            // be in the result; a missing one throws here, outside the try. DBNull columns keep
            // the entity's default values.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["VictualerId"]))
                {
                    entity.VictualerId = Convert.ToInt32(dt.Rows[0]["VictualerId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VictualerName"]))
                {
                    entity.VictualerName = Convert.ToString(dt.Rows[0]["VictualerName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["FlatRoof"]))
                {
                    entity.FlatRoof = Convert.ToString(dt.Rows[0]["FlatRoof"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Address"]))
                {
                    entity.Address = Convert.ToString(dt.Rows[0]["Address"]);
                }
                dt.Dispose();
                return entity;
            }
            else { return null; }
        }

        /// <summary>
        /// TOP is added only when intTop is above 0, and strWhere and strOrderBy are appended
        /// verbatim when they are non-empty. For example GetList(0, "", "VictualerName") gives
        /// "select *  from YbVictualer  order by VictualerName". Errors from the reader are not
        /// caught.
        /// </summary>
        public List<EntYbVictualer> GetList(int intTop, string strWhere, string strOrderBy)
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
            strSql.Append(" from YbVictualer ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbVictualer> list = new List<EntYbVictualer>();

            // Mapping is by ordinal, so columns 0 to 3 of select * must be VictualerId,
            // VictualerName, FlatRoof and Address in that order, or values land in the wrong
            // properties or the typed getters throw.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    EntYbVictualer model = new EntYbVictualer();
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        model.VictualerId = reader.GetInt32(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        model.VictualerName = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        model.FlatRoof = reader.GetString(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        model.Address = reader.GetString(3);
                    }

                    list.Add(model);
                }
                reader.Close();
            }
            return list;
        }

        /// <summary>
        /// Passes the table name, "*", the sort field, page size, page index, order type and filter
        /// to the stored procedure named pagination. The rows of the first result set are mapped by
        /// ordinal as in GetList. The meaning of page numbering and order type is decided inside
        /// the procedure.
        /// </summary>
        public List<EntYbVictualer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            #region 存储过程参数
            List<SqlMetaData> ParamMeta = new List<SqlMetaData>();
            SqlMetaData md = new SqlMetaData("@tblname", "YbVictualer", DbType.String, false);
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
            List<EntYbVictualer> list = new List<EntYbVictualer>();
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(ParamMeta)))
            {
                // Assigning the out value first keeps total at 0 if the procedure returns no
                // second result set or that set has no row.
                total = 0;
                while (reader.Read())
                {
                    EntYbVictualer model = new EntYbVictualer();
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        model.VictualerId = reader.GetInt32(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        model.VictualerName = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        model.FlatRoof = reader.GetString(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        model.Address = reader.GetString(3);
                    }
                    list.Add(model);
                }
                // The first column of the second result set's first row is read with GetInt32 and
                // widened into the long total.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        total = reader.GetInt32(0);
                    }
                }
                reader.Close();
            }
            return list;
        }

        /// <param name="strFilter">字符串:为Orbject的Filter值</param>
        public EntYbVictualer GetEntityByFilter(string strFilter)
        {
            // The filter becomes the whole where clause as given, so it must be a complete
            // condition; an empty filter leaves a bare "where", and the resulting error is
            // swallowed. TOP 1 with no order by returns whichever matching row the server yields
            // first.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select top 1 * from YbVictualer ");

            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntYbVictualer entity = new EntYbVictualer();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            { }
            // A swallowed error leaves dt null and ends here with null; a filter that matches
            // nothing returns null through the row check below.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {

                if (!Convert.IsDBNull(dt.Rows[0]["VictualerId"]))
                {
                    entity.VictualerId = Convert.ToInt32(dt.Rows[0]["VictualerId"]);

                }
                if (!Convert.IsDBNull(dt.Rows[0]["VictualerName"]))
                {
                    entity.VictualerName = Convert.ToString(dt.Rows[0]["VictualerName"]);

                }
                if (!Convert.IsDBNull(dt.Rows[0]["FlatRoof"]))
                {
                    entity.FlatRoof = Convert.ToString(dt.Rows[0]["FlatRoof"]);

                }
                if (!Convert.IsDBNull(dt.Rows[0]["Address"]))
                {
                    entity.Address = Convert.ToString(dt.Rows[0]["Address"]);

                }
                return entity;
            }
            else { return null; }
        }

        /// <summary>
        /// Only VictualerId, VictualerName, FlatRoof and Address, matched case-insensitively,
        /// produce a value; any other column name, a DBNull, an empty result or a swallowed error
        /// gives an empty string. For example "victualerid" becomes "VICTUALERID", and an id of 7
        /// is returned as "7".
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();

            strSql.Append(string.Format("select top 1 {0} from YbVictualer", strSingle));

            // Only the exact empty string omits the where clause; a null filter still adds " where
            // " with nothing after it, the query fails and an empty string comes back.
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
            { }
            if (dt != null && dt.Rows.Count > 0)
            {
                if ("VICTUALERID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VictualerId"]))
                {
                    strReturn = dt.Rows[0]["VictualerId"].ToString();
                }
                if ("VICTUALERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VictualerName"]))
                {
                    strReturn = dt.Rows[0]["VictualerName"].ToString();
                }
                if ("FLATROOF" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["FlatRoof"]))
                {
                    strReturn = dt.Rows[0]["FlatRoof"].ToString();
                }
                if ("ADDRESS" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Address"]))
                {
                    strReturn = dt.Rows[0]["Address"].ToString();
                }
            }
            return strReturn.ToString();
        }

        /// <summary>
        /// A null or empty filter counts every row. A query error leaves dt null and returns 0, the
        /// same as an empty table.
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int returnValue = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbVictualer ");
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
            { }
            // Count(*) without a group by returns exactly one row, so Rows[0] exists whenever dt
            // is set.
            if (dt != null && dt.Rows[0] != null)
            {
                returnValue = Convert.ToInt32(dt.Rows[0][0]);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds Add's insert without running it. The key is the SQL followed by "--" and a new
        /// GUID, which keeps keys distinct for identical statements while the suffix stays inside
        /// an SQL line comment. Value is the parameter array. A null ChangeProperty returns an
        /// entry whose Key and Value are both null.
        /// </summary>
        public DictionaryEntry TAdd(EntYbVictualer entity)
        {
            DictionaryEntry dEntry = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "ADD", "YbVictualer", out InsertParameters);
                dEntry.Key = sql + "--" + System.Guid.NewGuid().ToString();
                dEntry.Value = InsertParameters;
            }
            return dEntry;
        }

        /// <summary>
        /// Same as TAdd, using the "EDIT" statement.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbVictualer entity)
        {
            DictionaryEntry dEntry = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "EDIT", "YbVictualer", out InsertParameters);
                dEntry.Key = sql + "--" + System.Guid.NewGuid().ToString();
                dEntry.Value = InsertParameters;
            }
            return dEntry;
        }

        /// <summary>
        /// Same as TAdd, using the "DEL" statement.
        /// </summary>
        public DictionaryEntry TDelete(EntYbVictualer entity)
        {
            DictionaryEntry dEntry = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> ParamMeta = entity.ChangeProperty;
            DbParameter[] InsertParameters = null;
            if (ParamMeta != null)
            {
                sql = SqlBuilder.BuilderSQL(ParamMeta, "DEL", "YbVictualer", out InsertParameters);
                dEntry.Key = sql + "--" + System.Guid.NewGuid().ToString();
                dEntry.Value = InsertParameters;
            }
            return dEntry;
        }
    }
}
