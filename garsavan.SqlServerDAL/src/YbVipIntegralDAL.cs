/*
 * Reads and writes rows of the YbVipIntegral table through DbHelper, mapping them to and from
 * EntYbVipIntegral objects. Single-row and list reads build SELECT text, some with parameters and
 * some with caller-supplied filter and sort text pasted in, then copy each non-null column into a
 * new entity. Inserts, updates and deletes hand the entity's ChangeProperty list to
 * SqlBuilder.BuilderSQL with a mode string and run the result. The T-prefixed variants return that
 * SQL and its parameters without running them. Several methods turn database exceptions into
 * false, null or an empty string, while others, GetRecordCount among them, let them propagate.
 */
namespace garsavan.SqlServerDAL
{
    using System;
    using System.Data;
    using System.Text;
    using System.Collections;
    using System.Data.Common;
    using System.Collections.Generic;
    using garsavan.IDAL;
    using garsavan.Entity;
    using garsavan.Utility;
    using garsavan.InterFaceBLL;

    /// <summary>
    /// Stateless implementation of IYbVipIntegralDAL: every method builds its own SQL and calls the
    /// static DbHelper, so instances share nothing.
    /// </summary>
    public class YbVipIntegralDAL : IYbVipIntegralDAL
    {
        #region IYbVipIntegralDAL 成员

        public DataSet GetDataSet(string sql)
        {
            // The text is passed through unchanged, so the caller supplies the whole statement.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// Returns one page of rows numbered by row_number() over sortExpress, and selects only the
        /// columns listed in the inner query. startIndex is the count of rows to skip, not a page
        /// number.
        /// </summary>
        public DataSet GetVipIntegralPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // sortExpress is pasted into the over(order by ...) clause as raw SQL text, so it must
            // be a valid ORDER BY list such as a column name, optionally followed by asc or desc.
            string strSql = @" select * from 
                            (
                             select row_number() over(order by " + sortExpress + @" ) as orderId,UserName,
                             VipType,CreateVip,UseUserName,CreateDate,VipIntegralBefore,VipIntegralAfter from 
                             YbVipIntegral  ";
            // strWhere is appended directly after the table name with no keyword added, so a
            // non-empty value must carry its own leading " where ".
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            // {0} is reused for both bounds. For example, startIndex 20 and pageSize 10 give
            // orderId > 20 and orderId <= 30, which is rows 21 to 30.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            strSql = String.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }
        #endregion

        #region IYbVipIntegralDAL 成员

        /// <summary>
        /// Runs a parameterised count over the id column and lets DbHelper.Exists decide from that
        /// count whether the row is present.
        /// </summary>
        public bool Exists(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbVipIntegral");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            List<SqlMetaData> list = new List<SqlMetaData>
            {
                new SqlMetaData("@id", DbType.String, true)
            };
            // The long id is bound as the value of the single @id parameter declared in the list
            // above.
            list[0].ColValue = id;
            return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(list));
        }

        /// <summary>
        /// Inserts only the properties recorded in the entity's ChangeProperty list. The result is
        /// true only when the insert affects at least one row.
        /// </summary>
        public bool Add(EntYbVipIntegral entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> list1 = entity.ChangeProperty;
            DbParameter[] array = null;
            // A null ChangeProperty list means there is nothing to build, so the method returns
            // false without touching the database.
            if (list1 != null)
            {
                // The "ADD" mode makes BuilderSQL produce insert text and fill array with the
                // matching parameters through the out argument.
                strSql = SqlBuilder.BuilderSQL(list1, "ADD", "YbVipIntegral", out array);               
                try
                {
                    if (DbHelper.ExecuteCommand(strSql, array) > 0)
                    {
                        flag = true;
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
        /// Mirrors Add with the "EDIT" mode. Which row is updated depends on how BuilderSQL uses
        /// the entries in ChangeProperty.
        /// </summary>
        public bool Update(EntYbVipIntegral entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> list1 = entity.ChangeProperty;
            DbParameter[] array = null;
            if (list1 != null)
            {
                // BuilderSQL returns a string, so the later ToString() call changes nothing.
                strSql = SqlBuilder.BuilderSQL(list1, "EDIT", "YbVipIntegral", out array);
                try
                {
                    if (DbHelper.ExecuteCommand(strSql.ToString(), array) > 0)
                    {
                        flag = true;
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
        /// Mirrors Add with the "DEL" mode. Even a delete is driven by ChangeProperty, so the
        /// entity must have recorded the properties BuilderSQL needs.
        /// </summary>
        public bool Delete(EntYbVipIntegral entity)
        {
            bool flag = false;          
            string strSql = string.Empty;
            List<SqlMetaData> list1 = entity.ChangeProperty;
            DbParameter[] array = null;
            if (list1 != null)
            {
                strSql = SqlBuilder.BuilderSQL(list1, "DEL", "YbVipIntegral", out array);
                try
                {
                    if (DbHelper.ExecuteCommand(strSql.ToString(), array) > 0)
                    {
                        flag = true;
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
        /// Loads the row with the given id into a new entity. It returns null when the query fails,
        /// returns nothing, or returns no rows.
        /// </summary>
        public EntYbVipIntegral GetEntity(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbVipIntegral ");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            List<SqlMetaData> list = new List<SqlMetaData>
            {
                new SqlMetaData("@id", DbType.String, true)
            };
            list[0].ColValue = id;
            EntYbVipIntegral model = new EntYbVipIntegral();
            DataTable dt = null;
            // A query failure is swallowed here and leaves dt null, which the check below turns
            // into a null result.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(list));
            }
            catch
            {
            }
            // Only the first row is read. Each column that holds DBNull is skipped, so the
            // matching property keeps whatever value a new EntYbVipIntegral starts with.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    model.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipType"]))
                {
                    model.VipType = Convert.ToString(dt.Rows[0]["VipType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CreateVip"]))
                {
                    model.CreateVip = Convert.ToDouble(dt.Rows[0]["CreateVip"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UseUserName"]))
                {
                    model.UseUserName = Convert.ToString(dt.Rows[0]["UseUserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CreateDate"]))
                {
                    model.CreateDate = Convert.ToDateTime(dt.Rows[0]["CreateDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipIntegral"]))
                {
                    model.VipIntegral = Convert.ToDouble(dt.Rows[0]["VipIntegral"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipIntegralBefore"]))
                {
                    model.VipIntegralBefore = Convert.ToDouble(dt.Rows[0]["VipIntegralBefore"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipIntegralAfter"]))
                {
                    model.VipIntegralAfter = Convert.ToDouble(dt.Rows[0]["VipIntegralAfter"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Standby"]))
                {
                    model.Standby = Convert.ToString(dt.Rows[0]["Standby"]);
                }
                dt.Dispose();
                return model;
            }
            return null;
        }

        /// <summary>
        /// Returns every matching row, or only the first intTop rows when intTop is positive. Zero
        /// or a negative value means no TOP clause.
        /// </summary>
        public List<EntYbVipIntegral> GetList(int intTop, string strWhere, string strOrderBy)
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
            strSql.Append(" from YbVipIntegral ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Unlike GetVipIntegralPaged, this method adds the where keyword itself, so
                // strWhere must be only the condition.
                strSql.Append(" where " + strWhere);
            }

            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }

            List<EntYbVipIntegral> list = new List<EntYbVipIntegral>();
            // The reader is disposed by the using block even if a row read throws. Exceptions from
            // the query are not caught and reach the caller.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbVipIntegral model = new EntYbVipIntegral();
                    // Columns are read by position, 0 to 9, so this mapping relies on select *
                    // returning Id, UserName, VipType, CreateVip, UseUserName, CreateDate,
                    // VipIntegral, VipIntegralBefore, VipIntegralAfter, Standby in that order. The
                    // typed getters also need the stored column types to match what they read.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.UserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.VipType = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.CreateVip = dr.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.UseUserName = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.CreateDate = dr.GetDateTime(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        model.VipIntegral = dr.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        model.VipIntegralBefore = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        model.VipIntegralAfter = dr.GetDouble(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        model.Standby = dr.GetString(9);
                    }
                    list.Add(model);
                }
                dr.Close();
            }
            return list;
        }

        /// <summary>
        /// Calls the pagination stored procedure. The first result set supplies the page's rows and
        /// the second supplies the total row count, returned through total.
        /// </summary>
        public List<EntYbVipIntegral> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> list1 = new List<SqlMetaData>();

            // The last argument is false for every parameter here, unlike the true passed for @id
            // in Exists and GetEntity.
            SqlMetaData data = new SqlMetaData("@tblname", "YbVipIntegral", DbType.String, false);
            list1.Add(data);
            data = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            list1.Add(data);
            data = new SqlMetaData("@fldName", sortField, DbType.String, false);
            list1.Add(data);
            data = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            list1.Add(data);
            data = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            list1.Add(data);
            // orderby is passed through as @OrderType, and the procedure decides how it reads the
            // value.
            data = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            list1.Add(data);
            data = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            list1.Add(data);    

            List<EntYbVipIntegral> list = new List<EntYbVipIntegral>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(list1)))
            {

                // total is set before the rows are read, so it stays 0 if the procedure returns no
                // second result set or that set is empty.
                total = 0L;
                while (dr.Read())
                {
                    EntYbVipIntegral model = new EntYbVipIntegral();
                    // Uses the same positional column mapping as GetList, so @strGetFields must
                    // stay "*" for these ordinals to line up.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.UserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.VipType = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.CreateVip = dr.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.UseUserName = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.CreateDate = dr.GetDateTime(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        model.VipIntegral = dr.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        model.VipIntegralBefore = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        model.VipIntegralAfter = dr.GetDouble(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        model.Standby = dr.GetString(9);
                    }                    
                    list.Add(model);
                }
                    // NextResult moves the reader to the count result set, and Read positions it
                    // on that set's single row. The count is read as an Int32 and widened into the
                    // long total.
                    if (dr.NextResult() && dr.Read())
                    {
                        total = dr.GetInt32(0);
                    }               
                dr.Close();
            }

            return list;
        }

        /// <summary>
        /// Returns the first row matching strFilter, or null when nothing matches or the query
        /// fails. The where keyword is always added, so strFilter must be a non-empty condition.
        /// </summary>
        public EntYbVipIntegral GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // There is no order by, so when several rows match, this query does not fix which one
            // comes back.
            strSql.Append("select top 1 * from YbVipIntegral ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntYbVipIntegral model = new EntYbVipIntegral();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // A swallowed query failure leaves dt null and ends in null here.
            if(dt==null){ return null; }
            if (dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    model.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipType"]))
                {
                    model.VipType = Convert.ToString(dt.Rows[0]["VipType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CreateVip"]))
                {
                    model.CreateVip = Convert.ToDouble(dt.Rows[0]["CreateVip"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UseUserName"]))
                {
                    model.UseUserName = Convert.ToString(dt.Rows[0]["UseUserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CreateDate"]))
                {
                    model.CreateDate = Convert.ToDateTime(dt.Rows[0]["CreateDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipIntegral"]))
                {
                    model.VipIntegral = Convert.ToDouble(dt.Rows[0]["VipIntegral"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipIntegralBefore"]))
                {
                    model.VipIntegralBefore = Convert.ToDouble(dt.Rows[0]["VipIntegralBefore"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VipIntegralAfter"]))
                {
                    model.VipIntegralAfter = Convert.ToDouble(dt.Rows[0]["VipIntegralAfter"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Standby"]))
                {
                    model.Standby = Convert.ToString(dt.Rows[0]["Standby"]);
                }
                return model;
            }
            return null;
        }

        /// <summary>
        /// Reads one column of the first matching row and returns it as text, or an empty string
        /// when nothing is found. The where clause is added only when strFilter is not the empty
        /// string.
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string result = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the whole select list, so it can be any expression. Only the
            // column names checked below produce a result.
            strSql.Append(string.Format("select top 1 {0} from YbVipIntegral", strSingle));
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
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle is upper-cased and compared with each known column name, which makes
                // the match case-insensitive. For example, "vipintegral" matches "VIPINTEGRAL",
                // and DataTable's name lookup finds the VipIntegral column. An expression or
                // unknown name matches none of the checks and leaves result empty.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    result = dt.Rows[0]["Id"].ToString();
                }
                
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    result = dt.Rows[0]["UserName"].ToString();
                }
                
                if ("VIPTYPE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VipType"]))
                {
                    result = dt.Rows[0]["VipType"].ToString();
                }
                
                if ("CREATEVIP" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CreateVip"]))
                {
                    result = dt.Rows[0]["CreateVip"].ToString();
                }
                
                if ("USEUSERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UseUserName"]))
                {
                    result = dt.Rows[0]["UseUserName"].ToString();
                }
                
                if ("CREATEDATE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CreateDate"]))
                {
                    // DateTime and double values are turned into text with ToString, so their
                    // format follows the current culture.
                    result = dt.Rows[0]["CreateDate"].ToString();
                }
                
                if ("VIPINTEGRAL" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VipIntegral"]))
                {
                    result = dt.Rows[0]["VipIntegral"].ToString();
                }
                
                if ("VIPINTEGRALBEFORE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VipIntegralBefore"]))
                {
                    result = dt.Rows[0]["VipIntegralBefore"].ToString();
                }
                
                if ("VIPINTEGRALAFTER" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VipIntegralAfter"]))
                {
                    result = dt.Rows[0]["VipIntegralAfter"].ToString();
                }
                
                if ("STANDBY" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Standby"]))
                {
                    result = dt.Rows[0]["Standby"].ToString();
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Counts the rows matching strFilter, or all rows when strFilter is null or empty.
        /// </summary>
        public int GetRecordCount(string strFilter)
        { 
            int result=0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbVipIntegral ");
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
                // Unlike the other single-row reads, this method rethrows a query failure to the
                // caller instead of hiding it.
                throw;
            }
            // A count query returns exactly one row even when no rows match, so Rows[0] exists
            // once the query succeeds.
            if (dt != null && dt.Rows[0] != null)
            {
                result = Convert.ToInt32(dt.Rows[0][0]);
            }
            return result;
        }
        #endregion



        #region 事务处理     

        /// <summary>
        /// Builds the insert SQL and its parameters without running them. The pair is returned as a
        /// DictionaryEntry, with the SQL in Key and the parameter array in Value. A null
        /// ChangeProperty gives an entry whose Key and Value are both null.
        /// </summary>
        public DictionaryEntry TAdd(EntYbVipIntegral entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> list1 = entity.ChangeProperty;
            DbParameter[] array = null;
            if (list1 != null)
            {
                strSql = SqlBuilder.BuilderSQL(list1, "ADD", "YbVipIntegral", out array);
                // A new GUID after "--" makes every key distinct, even for identical statements.
                // If the key is run as SQL, everything after -- is a line comment, so the
                // statement itself stays the same.
                de.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                de.Value = array;
            }
            return de;
        }

        /// <summary>
        /// Same as TAdd but builds the "EDIT" statement.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbVipIntegral entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> list1 = entity.ChangeProperty;
            DbParameter[] array = null;
            if (list1 != null)
            {
                strSql = SqlBuilder.BuilderSQL(list1, "EDIT", "YbVipIntegral", out array);
                de.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                de.Value = array;
            }
            return de;
        }

        /// <summary>
        /// Same as TAdd but builds the "DEL" statement.
        /// </summary>
        public DictionaryEntry TDelete(EntYbVipIntegral entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> list1 = entity.ChangeProperty;
            DbParameter[] array = null;
            if (list1 != null)
            {
                strSql = SqlBuilder.BuilderSQL(list1, "DEL", "YbVipIntegral", out array);
                de.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                de.Value = array;
            }
            return de;
        }
        #endregion
    }
}
