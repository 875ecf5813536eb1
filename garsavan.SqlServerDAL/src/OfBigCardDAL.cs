/*
 * Maps rows of the OfBigCard table (columns Classid and Cardname) to EntOfBigCard objects and
 * back, using the static DbHelper and SqlBuilder helpers. Reads take one of three routes: a lookup
 * by classid with a bound @classid parameter, SQL text built from caller-supplied where, order-by
 * or sort fragments, or the "pagination" stored procedure. Writes pass the entity's ChangeProperty
 * list to SqlBuilder.BuilderSQL in "ADD", "EDIT" or "DEL" mode. The plain methods run that
 * statement at once and report a bool. The T-prefixed methods instead return the statement and its
 * parameters for the caller to run later. Several methods catch database exceptions and return
 * false, null, an empty string or zero instead.
 */
namespace garsavan.SqlServerDAL
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using garsavan.Utility;
    using garsavan.Entity;
    using garsavan.IDAL;
    public class OfBigCardDAL : IOfBigCardDAL
    {
        #region 自定义函数

        /// <summary>
        /// 自定义SQL语句查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL text is run exactly as given, with no table name or filter added
            // here.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// 自定义SQL语句删除
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool MyDelete(string strWhere)
        {
            // strWhere is appended straight after "delete OfBigCard ", so it must contain its own
            // "where" keyword; an empty strWhere leaves the statement with no filter, so it covers
            // every row of the table.
            bool bRet = false;
            string strSql = "delete OfBigCard ";
            strSql += strWhere;
            try
            {
                int rows = DbHelper.ExecuteCommand(strSql);
                // True only when at least one row was removed; zero matching rows and a caught
                // exception both give false, so the caller cannot tell them apart.
                if (rows > 0)
                {
                    bRet = true;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Returns the rows ranked startIndex+1 through startIndex+pageSize under sortExpress, with
        /// only Classid, Cardname and the orderId rank column. For example, startIndex 20 and
        /// pageSize 10 keep orderId 21 to 30.
        /// </summary>
        public DataSet GetOfBigCardPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // sortExpress is placed inside over(order by ...), so it has to be a valid order-by
            // list; an empty one produces invalid SQL.
            string strSql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,
                     [Classid],[Cardname] from 
                     OfBigCard ";
            // strWhere is appended right after the table name and must carry its own "where"
            // keyword; a null value passes this test but concatenates as nothing.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            // The whole string, including sortExpress and strWhere, then goes through
            // string.Format to fill {0} and {1}, so a brace inside either fragment makes Format
            // throw.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            strSql = string.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }
        #endregion

        #region  BasicMethod


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string classid)
        {
            // Counts rows whose classid equals the bound @classid parameter, and DbHelper.Exists
            // turns that count into the bool result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OfBigCard");
            strSql.Append(" where ");
            strSql.Append("classid=@classid");
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            #region 参数定义
            // The entry is created without a value and then filled through index 0, which is the
            // only entry in the list when CreateParameter converts it.
            lstMetaData.Add(new SqlMetaData("@classid", DbType.String, true));
            #endregion
            lstMetaData[0].ColValue = classid;
            bool bRet = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(lstMetaData));
            
            return bRet;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntOfBigCard entity)
        {
            // ChangeProperty supplies the column values recorded on the entity, and BuilderSQL
            // turns them into the "ADD" statement plus a matching parameter array. The result is
            // true only when at least one row is affected; a null list, zero rows or a caught
            // exception gives false.
            bool bRet = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "ADD", "OfBigCard", out parameters);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql, parameters);
                    if (rows > 0)
                    {
                        bRet = true;
                    }
                }
                catch
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntOfBigCard entity)
        {
            // Same steps as Add but in "EDIT" mode, so only the values recorded in the entity's
            // ChangeProperty list reach the statement and its parameters.
            bool bRet = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "EDIT", "OfBigCard", out parameters);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {
                        bRet = true;
                    }
                }
                catch
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntOfBigCard entity)
        {
            // Only the ChangeProperty list is handed to BuilderSQL in "DEL" mode, so whatever
            // identifies the row to remove has to be among those recorded values.
            bool bRet = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "DEL", "OfBigCard", out parameters);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {
                        bRet = true;
                    }
                }
                catch
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntOfBigCard GetEntity(string classid)
        {
            // Looks up the row by the bound @classid parameter. The result is null when the query
            // throws (the exception is swallowed) or matches nothing; otherwise it is an entity
            // filled from the first row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from OfBigCard ");
            strSql.Append(" where ");
            strSql.Append("classid=@classid");
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            #region 参数定义
            lstMetaData.Add(new SqlMetaData("@classid", DbType.String, true));
            #endregion
            lstMetaData[0].ColValue = classid;
            EntOfBigCard entity = new EntOfBigCard();
            
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstMetaData));
            }
            catch
            {
            }
            // Only the first row is read, so if several rows share the classid the rest are
            // ignored.
            if ((dt != null) && (dt.Rows.Count > 0))
            {

                // Each column is copied only when it is not DBNull, so a NULL column leaves the
                // property as the EntOfBigCard constructor set it.
                if (!Convert.IsDBNull(dt.Rows[0]["Classid"]))
                {
                    entity.Classid = Convert.ToString(dt.Rows[0]["Classid"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Cardname"]))
                {
                    entity.Cardname = Convert.ToString(dt.Rows[0]["Cardname"]);
                }
                dt.Dispose();
                return entity;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntOfBigCard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // Builds "select [top n] * from OfBigCard [where ...] [order by ...]", where an intTop
            // of zero or less omits the top clause. For example, intTop 5 and strOrderBy
            // "Cardname" give "select top 5 *  from OfBigCard  order by Cardname".
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
                strSql.Append(string.Format("select top {0} * ", intTop));
            else
                strSql.Append("select * ");
            strSql.Append(" from OfBigCard ");
            // Here the keywords are added by the code, so strWhere and strOrderBy carry only the
            // condition and the column list, unlike MyDelete and GetOfBigCardPaged.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntOfBigCard> lstEnts = new List<EntOfBigCard>();
            // Columns are read by position, 0 as Classid and 1 as Cardname, which depends on
            // select * returning them in that order; GetString needs both to be string columns.
            // There is no catch, so database errors reach the caller.
            using (DbDataReader ddr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (ddr.Read())
                {
                    EntOfBigCard entity = new EntOfBigCard();

                    if (!Convert.IsDBNull(ddr.GetValue(0)))
                    {
                        entity.Classid = ddr.GetString(0);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(1)))
                    {
                        entity.Cardname = ddr.GetString(1);
                    }

                    lstEnts.Add(entity);
                }
                ddr.Close();
            }
            return lstEnts;
        }

        /// <summary>
        /// 使用存储过程的分页列表
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="page">当前页码</param>
        /// <param name="total">总数量</param>
        /// <param name="orderby">排序方式，1正序,2反序</param>
        public List<EntOfBigCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Parameters are matched by name to the "pagination" procedure, with the table fixed
            // to OfBigCard and the field list to "*"; sortField and strWhere are passed as values,
            // and the procedure decides how they are used.
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            SqlMetaData smd = null;
            // 基本
            smd = new SqlMetaData("@tblname", "OfBigCard", DbType.String, false);
            lstMetaData.Add(smd);
            smd = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lstMetaData.Add(smd);
            smd = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lstMetaData.Add(smd);
            smd = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lstMetaData.Add(smd);
            smd = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lstMetaData.Add(smd);
            smd = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lstMetaData.Add(smd);
            smd = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lstMetaData.Add(smd);

            List<EntOfBigCard> modelList = new List<EntOfBigCard>();
            using (DbDataReader ddr = DbHelper.ExecuteReader("pagination",
                                                CommandType.StoredProcedure,
                                                DbHelper.CreateParameter(lstMetaData)))
            {
                // total is set before reading, so it stays 0 when no second result set comes back
                // or that set is empty.
                total = 0;
                while (ddr.Read())
                {
                    EntOfBigCard entity = new EntOfBigCard();
                    if (!Convert.IsDBNull(ddr.GetValue(0)))
                    {
                        entity.Classid = ddr.GetString(0);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(1)))
                    {
                        entity.Cardname = ddr.GetString(1);
                    }

                    modelList.Add(entity);
                }
                // The first result set holds the page rows and the second holds the total in its
                // first column; GetInt32 reads it, so the count must fit an int even though total
                // is a long.
                if (ddr.NextResult())
                {
                    if (ddr.Read())
                    {
                        total = ddr.GetInt32(0);
                    }
                }
                ddr.Close();
            }
            return modelList;
        }

        /// <summary>
        /// 按过滤条件取得单个实体
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public EntOfBigCard GetEntityByFilter(string strFilter)
        {
            // strFilter is placed after " where " as given, so an empty filter produces invalid
            // SQL; that exception is caught and, like no match, yields null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from OfBigCard ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntOfBigCard entity = new EntOfBigCard();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // dt is null only when the query threw.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {

                if (!Convert.IsDBNull(dt.Rows[0]["Classid"]))
                {
                    entity.Classid = Convert.ToString(dt.Rows[0]["Classid"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Cardname"]))
                {
                    entity.Cardname = Convert.ToString(dt.Rows[0]["Cardname"]);
                }

                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按过滤条件取得单个字段
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle is both the selected column expression and the key that picks the returned
            // field; only "Classid" or "Cardname", compared case-insensitively through ToUpper,
            // yield a value, and anything else returns an empty string.
            string strRet = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from OfBigCard", strSingle));
            // Only an empty string skips the where clause; a null filter still adds " where "
            // followed by nothing, and the resulting SQL error is caught, so an empty string is
            // returned.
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
                // For example, strSingle "cardname" upper-cases to "CARDNAME", so the Cardname
                // column of the first row is returned.
                if ("CLASSID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Classid"]))
                {
                    strRet = dt.Rows[0]["Classid"].ToString();
                }

                if ("CARDNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Cardname"]))
                {
                    strRet = dt.Rows[0]["Cardname"].ToString();
                }
            }
            return strRet.ToString();
        }


        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            // Counts the rows matching strFilter, or the whole table when the filter is null or
            // empty; a caught exception leaves the result at 0.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from OfBigCard ");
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
            // A Count(*) without group by returns exactly one row, so Rows[0] exists whenever dt
            // is non-null.
            if (dt != null)
            {
                if (dt.Rows[0] != null)
                {
                    iRet = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            return iRet;
        }
        #endregion

        #region DirectTransfer

        public DictionaryEntry TAdd(EntOfBigCard entity)
        {
            // Builds the "ADD" statement without running it. Key holds the SQL followed by "--"
            // and a new GUID, and Value holds the parameter array. "--" starts a SQL line comment,
            // so the suffix leaves the statement unchanged while giving identical statements
            // different keys. A null ChangeProperty list returns an entry whose Key and Value are
            // null.
            DictionaryEntry objRet = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "ADD", "OfBigCard", out parameters);
                objRet.Key = strSql + "--" + Guid.NewGuid().ToString();
                objRet.Value = parameters;
            }
            return objRet;
        }

        /// <summary>
        /// Same as TAdd but in "EDIT" mode; the entry carries the update statement with a GUID
        /// comment suffix and its parameters.
        /// </summary>
        public DictionaryEntry TUpdate(EntOfBigCard entity)
        {
            DictionaryEntry objRet = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "EDIT", "OfBigCard", out parameters);
                objRet.Key = strSql + "--" + Guid.NewGuid().ToString();
                objRet.Value = parameters;
            }
            return objRet;
        }

        /// <summary>
        /// Same as TAdd but in "DEL" mode; nothing is executed here.
        /// </summary>
        public DictionaryEntry TDelete(EntOfBigCard entity)
        {
            DictionaryEntry objRet = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "DEL", "OfBigCard", out parameters);
                objRet.Key = strSql + "--" + Guid.NewGuid().ToString();
                objRet.Value = parameters;
            }
            return objRet;
        }

        #endregion
    }
}
