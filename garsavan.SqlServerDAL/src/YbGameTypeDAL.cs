/*
 * Reads and writes rows of the YbGameType table, whose rows hold a game type id, a name and a
 * remark. Reads send SQL built here to DbHelper, either as plain text or with a single gameTypeId
 * parameter, and copy each returned row into EntYbGameType column by column, skipping DBNull
 * values. Writes pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL with an ADD, EDIT
 * or DEL mode. Add, Update and Delete run that statement at once, while TAdd, TUpdate and TDelete
 * only return the statement and its parameters for a caller to run later. Paging is offered
 * through a row_number query in GetGameTypePaged and through the "pagination" stored procedure in
 * GetListBySP.
 */
namespace garsavan.SqlServerDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Collections;
    using System.Data.SqlClient;
    using garsavan.Entity;
    using garsavan.IDAL;
    using garsavan.Utility;
    using System.Text;


    /// <summary>
    /// 数据访问类:YbGameType
    /// </summary>
    public class YbGameTypeDAL : IYbGameTypeDAL
    {

        #region  自定义实现

        /// <summary>
        /// GetDataSet 获取一个数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller supplies the whole statement, and it goes to DbHelper.GetDataSet
            // unchanged.
            return DbHelper.GetDataSet(sql);
        }


        /// <summary>
        /// Rows are numbered in sortExpress order, and the page is the rows numbered startIndex+1
        /// through startIndex+pageSize, so startIndex is a zero-based row offset, not a page
        /// number. For example, startIndex 20 and pageSize 10 return orderId 21 to 30.
        /// </summary>
        public DataSet GetGameTypePaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            //简单分页
            string strSql = @" select * from 
                    (
                     select row_number() over(order by " + sortExpress + @") as orderId,
                      GameTypeId,GameName,Remark from 
                      YbGameType ";
            // strWhere is appended directly after the table name, so a non-empty value must bring
            // its own leading space and "where" keyword. A null value passes this check, but the
            // concatenation adds nothing.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            // {0} appears twice, so string.Format puts startIndex in both the lower bound and the
            // sum. sortExpress and strWhere are already part of the string when Format runs, so
            // any braces in them are read as format items.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            strSql = string.Format(strSql, startIndex, pageSize);

            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);

            return ds;

        }



        #endregion


        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long gameTypeId)
        {
            // The query counts matching rows, and DbHelper.Exists turns that result into the
            // boolean returned here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbGameType");
            strSql.Append(" where ");
            strSql.Append("gameTypeId=@gameTypeId");
            // The list holds one named parameter, and its value is set afterwards through index 0
            // before CreateParameter turns the list into DbParameter objects.
            List<SqlMetaData> lm = new List<SqlMetaData> {
							new SqlMetaData("@gameTypeId", DbType.String,true)};
            lm[0].ColValue = gameTypeId;
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(lm));
            DbHelper def = new DbHelper();
            def.Dispose();
            return result;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbGameType entity)
        {
            // False is returned in three cases: the entity has no ChangeProperty list, the command
            // changes no rows, or ExecuteCommand throws. The exception is swallowed, so the caller
            // cannot tell these cases apart.
            bool retVal = false;
            string strSql = string.Empty;

            List<SqlMetaData> lm = entity.ChangeProperty;
            DbParameter[] parm = null;
            if (lm != null)
            {
                // BuilderSQL returns the statement text and fills parm through the out argument,
                // and the "ADD" mode string selects which kind of statement it builds for
                // YbGameType.
                strSql = SqlBuilder.BuilderSQL(lm, "ADD", "YbGameType", out parm);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSql, parm);
                    // Any positive return value from ExecuteCommand counts as success.
                    if (result > 0)
                    {
                        retVal = true;
                    }
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbGameType entity)
        {
            // Follows the same pattern as Add but passes the "EDIT" mode, so success again means a
            // positive ExecuteCommand result with no exception.
            bool retVal = false;
            string strSql = string.Empty;
            List<SqlMetaData> lm = entity.ChangeProperty;
            DbParameter[] parm = null;
            if (lm != null)
            {
                strSql = SqlBuilder.BuilderSQL(lm, "EDIT", "YbGameType", out parm);
                try
                {
                    int result = DbHelper.ExecuteCommand((strSql.ToString()), parm);
                    if (result > 0)
                    {
                        retVal = true;
                    }
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return retVal;

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbGameType entity)
        {
            // Follows the same pattern as Add with the "DEL" mode. The entity's ChangeProperty
            // list, not a separate id argument, supplies whatever BuilderSQL needs to build the
            // statement.
            bool retVal = false;
            string strSql = string.Empty;
            List<SqlMetaData> lm = entity.ChangeProperty;
            DbParameter[] parm = null;
            if (lm != null)
            {
                strSql = SqlBuilder.BuilderSQL(lm, "DEL", "YbGameType", out parm);

                try
                {
                    int result = DbHelper.ExecuteCommand((strSql.ToString()), parm);
                    if (result > 0)
                    {
                        retVal = true;
                    }
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;

        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbGameType GetEntity(long gameTypeId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbGameType ");
            strSql.Append(" where ");
            strSql.Append("gameTypeId=@gameTypeId");
            List<SqlMetaData> lm = new List<SqlMetaData> {
							new SqlMetaData("@gameTypeId", DbType.String,true)};
            // The long id is assigned as the parameter value after the metadata object is created.
            lm[0].ColValue = gameTypeId;
            EntYbGameType entity = new EntYbGameType();
            DataTable dt = null;//数据表
            // If the query throws, dt stays null and the method falls through to return null. A
            // database error and a missing id therefore look the same to the caller.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lm));

                DbHelper def = new DbHelper();
                def.Dispose();
            }
            catch 
            {

                DbHelper def = new DbHelper();
                def.Dispose();
            }

            // Only the first returned row is read.
            if (dt != null && dt.Rows.Count > 0)
            {
                // A NULL column leaves the matching entity property at its default value.
                if (!Convert.IsDBNull(dt.Rows[0]["GameTypeId"]))
                { entity.GameTypeId = Convert.ToInt64(dt.Rows[0]["GameTypeId"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["GameName"]))
                { entity.GameName = Convert.ToString(dt.Rows[0]["GameName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Remark"]))
                { entity.Remark = Convert.ToString(dt.Rows[0]["Remark"]); }
                dt.Dispose();
                return entity;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbGameType> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // When intTop is zero or negative, no top clause is written and every matching row is
            // returned. For example, intTop 5 produces "select top 5 * ".
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbGameType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Unlike GetGameTypePaged, this method adds the "where" keyword itself, so
                // strWhere must contain only the condition.
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbGameType> lstEnt = new List<EntYbGameType>();
            using (DbDataReader result = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (result.Read())
                {
                    EntYbGameType entTmp = new EntYbGameType();
                    // Columns are read by ordinal 0, 1 and 2, so select * must return GameTypeId,
                    // GameName and Remark first and in that order. GetInt64 also requires column 0
                    // to hold a 64-bit integer.
                    if (!System.Convert.IsDBNull(result.GetValue(0)))
                    { entTmp.GameTypeId = result.GetInt64(0); }
                    if (!System.Convert.IsDBNull(result.GetValue(1)))
                    { entTmp.GameName = result.GetString(1); }
                    if (!System.Convert.IsDBNull(result.GetValue(2)))
                    { entTmp.Remark = result.GetString(2); }
                    lstEnt.Add(entTmp);
                }
                result.Close();
                DbHelper def = new DbHelper();
                def.Dispose();
            }
            return lstEnt;

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbGameType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, String strWhere)
        {
            // Builds the parameters for the "pagination" procedure: table name, field list, sort
            // field, page size, page index, order type and filter. Each value is passed as given.
            List<SqlMetaData> lm = new List<SqlMetaData>();
            SqlMetaData sm = new SqlMetaData("@tblname", "YbGameType", DbType.String, false);
            lm.Add(sm);
            sm = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lm.Add(sm);
            sm = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lm.Add(sm);
            sm = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lm.Add(sm);
            sm = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lm.Add(sm);
            sm = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lm.Add(sm);
            sm = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lm.Add(sm);


            List<EntYbGameType> lstEnt = new List<EntYbGameType>();
            using (DbDataReader result = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lm)))
            {
                // total stays 0 when the procedure returns no second result set or that set has no
                // row.
                total = 0;
                while (result.Read())
                {
                    EntYbGameType entTmp = new EntYbGameType();
                    if (!System.Convert.IsDBNull(result.GetValue(0)))
                    { entTmp.GameTypeId = result.GetInt64(0); }
                    if (!System.Convert.IsDBNull(result.GetValue(1)))
                    { entTmp.GameName = result.GetString(1); }
                    if (!System.Convert.IsDBNull(result.GetValue(2)))
                    { entTmp.Remark = result.GetString(2); }
                    lstEnt.Add(entTmp);
                }

                // The second result set is expected to hold the total row count in its first
                // column. It is read as Int32 and widened into the long out parameter.
                if (result.NextResult())
                    if (result.Read())
                        total = result.GetInt32(0);

                result.Close();
                DbHelper def = new DbHelper();
                def.Dispose();
            }
            return lstEnt;

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbGameType GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // "top 1" is used without an order by clause, so when several rows match the filter,
            // the query does not define which one is returned.
            strSql.Append("select top 1 * from YbGameType ");
            strSql.Append(" where ");
            // The "where" keyword is always written, so strFilter must be a non-empty condition.
            strSql.Append(string.Format("{0}", strFilter));
            EntYbGameType entity = new EntYbGameType();
            DataTable dt = null;//数据表

            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper def = new DbHelper();
                def.Dispose();
            }
            catch 
            {

                DbHelper def = new DbHelper();
                def.Dispose();
            }

            // The first row is mapped field by field, as in GetEntity. Null is returned when no
            // row matches or when the query threw.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["GameTypeId"]))
                { entity.GameTypeId = Convert.ToInt64(dt.Rows[0]["GameTypeId"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["GameName"]))
                { entity.GameName = Convert.ToString(dt.Rows[0]["GameName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Remark"]))
                { entity.Remark = Convert.ToString(dt.Rows[0]["Remark"]); }

                return entity;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 得到单个字段的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {

            string retVal = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle serves two purposes: it is placed in the select list here, and later it
            // decides which column is read back.
            strSql.Append(string.Format("select top 1 {0} from YbGameType", strSingle));

            // When no filter is given, the top 1 row comes from the whole table.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;//数据表

            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper def = new DbHelper();
                def.Dispose();
            }
            catch 
            {

                DbHelper def = new DbHelper();
                def.Dispose();
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                // The comparisons use upper case, so "gamename" or "GameName" both match the
                // GameName branch. A strSingle that names none of the three columns, such as an
                // expression, matches no branch, and the result stays an empty string even when a
                // row was returned.
                if ("GAMETYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["GameTypeId"]))
                { retVal = dt.Rows[0]["GameTypeId"].ToString(); }
                if ("GAMENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["GameName"]))
                { retVal = dt.Rows[0]["GameName"].ToString(); }
                if ("REMARK" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Remark"]))
                { retVal = dt.Rows[0]["Remark"].ToString(); }

            }
            return retVal.ToString();

        }

        /// <summary>
        /// 得到符合条件的记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // recordCount stays 0 when the query throws.
            int recordCount = 0;
            StringBuilder strSqlCtrl = new StringBuilder();
            // Count(*) always returns exactly one row, so reading Rows[0] below is valid whenever
            // the query succeeded.
            strSqlCtrl.Append("select Count(*) from YbGameType ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSqlCtrl.Append(" where ");
                strSqlCtrl.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;//数据表

            try
            {
                dt = DbHelper.GetDataTable(strSqlCtrl.ToString());
                DbHelper def = new DbHelper();
                def.Dispose();

            }
            catch 
            {

                DbHelper def = new DbHelper();
                def.Dispose();
            }
            if (dt != null && dt.Rows[0] != null)
            {
                // The single value in the first row and first column is the count, converted to
                // int.
                recordCount = Convert.ToInt32(dt.Rows[0][0]);//获取第一行第一个字段
            }
            return recordCount;
        }

        /// <summary>
        ///  增加一条数据--200701181300
        /// </summary>
        public DictionaryEntry TAdd(EntYbGameType entity)
        {

            // When ChangeProperty is null, the returned DictionaryEntry keeps its default null Key
            // and Value, and the caller has to check for that.
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lm = entity.ChangeProperty;
            DbParameter[] parm = null;
            if (lm != null)
            {
                strSql = SqlBuilder.BuilderSQL(lm, "ADD", "YbGameType", out parm);
                // "--" starts a SQL line comment, so the appended GUID does not change what the
                // statement does. The GUID makes each key unique, which lets the same statement
                // text be queued more than once in a keyed collection.
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parm;
            }
            return de;
        }
        /// <summary>
        /// 更新一条数据--200701181300
        /// </summary>
        public DictionaryEntry TUpdate(EntYbGameType entity)
        {

            // Builds the statement with the "EDIT" mode and returns it unexecuted, keyed and
            // paired with its parameters in the same way as TAdd.
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lm = entity.ChangeProperty;
            DbParameter[] parm = null;
            if (lm != null)
            {
                strSql = SqlBuilder.BuilderSQL(lm, "EDIT", "YbGameType", out parm);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parm;
            }

            return de;

        }

        /// <summary>
        /// 删除一条数据--200701181300
        /// </summary>
        public DictionaryEntry TDelete(EntYbGameType entity)
        {

            // Builds the statement with the "DEL" mode and returns it unexecuted. The returned
            // entry is empty when the entity has no ChangeProperty list.
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lm = entity.ChangeProperty;
            DbParameter[] parm = null;
            if (lm != null)
            {
                strSql = SqlBuilder.BuilderSQL(lm, "DEL", "YbGameType", out parm);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parm;
            }
            return de;

        }

        #endregion  成员方法



    }
}
