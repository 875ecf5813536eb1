/*
 * Reads and writes rows of the YbBuyProduct table through the shared DbHelper and SqlBuilder
 * helpers, mapping each row onto an EntYbBuyProduct. Writes take their columns from the entity's
 * ChangeProperty list, which SqlBuilder turns into a statement and DbParameter array in one of
 * three modes, ADD, EDIT or DEL. The plain Add, Update and Delete run that statement at once and
 * report success as a boolean, while TAdd, TUpdate and TDelete only hand back the statement and
 * its parameters and leave running them to the caller. Reads return one entity by key or by
 * filter, a list, a page (through ROW_NUMBER or the pagination stored procedure), a single column
 * value or a row count. Filter, sort and column arguments are spliced into the SQL text as given,
 * so callers must pass valid SQL fragments.
 */
using garsavan.Entity;
using System;
using System.Data.Common;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using System.Data;
using garsavan.IDAL;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:YbBuyProductDAL
    /// </summary>
    public class YbBuyProductDAL : IYbBuyProductDAL
    {
        #region IBasic 成员

        /// <summary>
        /// 运用SQL语句获取DataSet
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Passes the caller's SQL text to DbHelper unchanged; nothing here adds parameters or
            // catches errors.
            return DbHelper.GetDataSet(sql);
        }
        #endregion

        #region IBasic 成员
        /// <summary>
        /// 获取用户购买产品列表
        /// </summary>
        /// <param name="startIndex">开始记录索引</param>
        /// <param name="pageSize">每页显示的记录数</param>
        /// <param name="sortExpress">排序</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public DataSet GetBuyProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // The inner query numbers every joined row with ROW_NUMBER ordered by sortExpress, and
            // the outer query keeps one window of those numbers. Because YbBalance is
            // right-joined, a balance row with no matching product still appears, with null
            // product columns.
            string sqlPage = @" select * from 
                    (
                     select row_number() over(order by " + sortExpress + @") as orderId,A.ProductId,A.ProductName,B.TypeName,
                     A.BuyPrice,A.[ProUpDate],A.ClickPrice,A.Flag,A.BeginDate, A.Images from 
                     YbBuyProduct as A left join YbBuyProductType as B on A.TypeId=B.TypeId right join YbBalance as C on A.UserName=C.UserName ";
            // strWhere is appended directly after the join with no keyword added, so it must carry
            // its own "where". An empty string skips it, and a null also adds nothing when
            // concatenated.
            if (strWhere != "")
            {
                sqlPage += strWhere;
            }
            // Row numbers start at 1, so startIndex is the count of rows to skip. For example,
            // startIndex 20 and pageSize 10 keep orderId 21 through 30.
            sqlPage += "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // string.Format runs over the whole text, including sortExpress and strWhere, so any
            // literal brace in those arguments would be read as a format item.
            sqlPage = string.Format(sqlPage, startIndex, pageSize);
            DataSet ds = new DataSet();
            // Unlike the single-row readers below, this call has no try/catch, so database errors
            // reach the caller.
            ds = DbHelper.GetDataSet(sqlPage);
            return ds;
        }
        #endregion

        #region  BasicMethod


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long productId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbBuyProduct");
            strSql.Append(" where ");
            strSql.Append("productId=@productId");
            // The key is bound as a named parameter rather than spliced into the text. Its value
            // is set on ColValue and turned into DbParameter objects by DbHelper.CreateParameter.
            List<SqlMetaData> parms = new List<SqlMetaData> { new SqlMetaData("@productId", DbType.String, true) };
            parms[0].ColValue = productId;

            // The boolean comes straight from DbHelper.Exists applied to the count(1) query.
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(parms));
            return result;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbBuyProduct entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // ChangeProperty supplies the column metadata SqlBuilder uses. A null list means
            // nothing can be built, and the method returns false without touching the database.
            List<SqlMetaData> parms = entity.ChangeProperty;
            DbParameter[] param = null;
            if (parms != null)
            {
                // SqlBuilder returns the ADD statement text and fills param through the out
                // argument. Both must come from the same call so the placeholders match the
                // parameters.
                strSql = SqlBuilder.BuilderSQL(parms, "ADD", "YbBuyProduct", out param);
                try
                {
                    int Rows = DbHelper.ExecuteCommand(strSql, param);
                    // Success means at least one row was affected. A statement that runs but
                    // touches zero rows also yields false.
                    if (Rows > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    // Every exception is swallowed here, so a constraint violation and a
                    // connection failure both look the same to the caller: false.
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
        public bool Update(EntYbBuyProduct entity)
        {
            bool result = false;
            string strSql = string.Empty;
            List<SqlMetaData> parms = entity.ChangeProperty;
            DbParameter[] param = null;
            if (parms != null)
            {
                // Same flow as Add, but in EDIT mode. Which row is targeted depends on the key
                // metadata SqlBuilder finds in ChangeProperty, and zero matched rows returns
                // false.
                strSql = SqlBuilder.BuilderSQL(parms, "EDIT", "YbBuyProduct", out param);
                try
                {
                    int Rows = DbHelper.ExecuteCommand(strSql.ToString(), param);
                    if (Rows > 0)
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
        public bool Delete(EntYbBuyProduct entity)
        {
            bool result = false;
            string strSql = string.Empty;
            List<SqlMetaData> parms = entity.ChangeProperty;
            DbParameter[] param = null;
            if (parms != null)
            {
                // Same flow again in DEL mode. The entity only needs ChangeProperty entries that
                // SqlBuilder can turn into the delete condition.
                strSql = SqlBuilder.BuilderSQL(parms, "DEL", "YbBuyProduct", out param);
                try
                {
                    int Rows = DbHelper.ExecuteCommand(strSql.ToString(), param);
                    if (Rows > 0)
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
        public EntYbBuyProduct GetEntity(long productId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbBuyProduct ");
            strSql.Append(" where ");
            strSql.Append("productId=@productId");
            List<SqlMetaData> parms = new List<SqlMetaData> { new SqlMetaData("@productId", DbType.String, true) };
            parms[0].ColValue = productId;
            // The entity is created before the query and is returned only when a row is found.
            // Otherwise the method returns null.
            EntYbBuyProduct entity = new EntYbBuyProduct();
            DataTable dt = null;
            // A failed query is swallowed and leaves dt null, which the check below turns into a
            // null result, just like a missing row.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parms));
            }
            catch
            {
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns are read by name, so this mapping does not depend on column order. A
                // DBNull value leaves the matching property at its default.
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"])) { entity.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductName"])) { entity.ProductName = Convert.ToString(dt.Rows[0]["ProductName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["TypeId"])) { entity.TypeId = Convert.ToInt64(dt.Rows[0]["TypeId"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"])) { entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"])) { entity.BuyPrice = Convert.ToDouble(dt.Rows[0]["BuyPrice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ProUpDate"])) { entity.ProUpDate = Convert.ToDateTime(dt.Rows[0]["ProUpDate"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ProDays"])) { entity.ProDays = Convert.ToInt32(dt.Rows[0]["ProDays"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["BeginDate"])) { entity.BeginDate = Convert.ToDateTime(dt.Rows[0]["BeginDate"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["EndDate"])) { entity.EndDate = Convert.ToDateTime(dt.Rows[0]["EndDate"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ClickPrice"])) { entity.ClickPrice = Convert.ToDouble(dt.Rows[0]["ClickPrice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Images"])) { entity.Images = Convert.ToString(dt.Rows[0]["Images"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["LinkAddress"])) { entity.LinkAddress = Convert.ToString(dt.Rows[0]["LinkAddress"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"])) { entity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]); }

                // The table is disposed before returning. The entity keeps copied values, not
                // references into the table.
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
        public List<EntYbBuyProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // intTop of zero or less drops the TOP clause and returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbBuyProduct ");
            // Here the method adds the "where" keyword itself, unlike GetBuyProductPaged. strWhere
            // must therefore be only the condition, and null or empty means no filter.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbBuyProduct> ls = new List<EntYbBuyProduct>();

            // The using block disposes the reader even if a typed getter throws midway. Query
            // errors are not caught and reach the caller.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbBuyProduct entity = new EntYbBuyProduct();

                    // Fields are read by position 0 to 12 from "select *", so this mapping assumes
                    // the table's column order is ProductId, ProductName, TypeId, UserName,
                    // BuyPrice, ProUpDate, ProDays, BeginDate, EndDate, ClickPrice, Images,
                    // LinkAddress, Flag. Each typed getter must also match the stored type, or it
                    // throws.
                    if (!Convert.IsDBNull(dr.GetValue(0))) { entity.ProductId = dr.GetInt64(0); }
                    if (!Convert.IsDBNull(dr.GetValue(1))) { entity.ProductName = dr.GetString(1); }
                    if (!Convert.IsDBNull(dr.GetValue(2))) { entity.TypeId = dr.GetInt64(2); }
                    if (!Convert.IsDBNull(dr.GetValue(3))) { entity.UserName = dr.GetString(3); }
                    if (!Convert.IsDBNull(dr.GetValue(4))) { entity.BuyPrice = dr.GetDouble(4); }
                    if (!Convert.IsDBNull(dr.GetValue(5))) { entity.ProUpDate = dr.GetDateTime(5); }
                    if (!Convert.IsDBNull(dr.GetValue(6))) { entity.ProDays = dr.GetInt32(6); }
                    if (!Convert.IsDBNull(dr.GetValue(7))) { entity.BeginDate = dr.GetDateTime(7); }
                    if (!Convert.IsDBNull(dr.GetValue(8))) { entity.EndDate = dr.GetDateTime(8); }
                    if (!Convert.IsDBNull(dr.GetValue(9))) { entity.ClickPrice = dr.GetDouble(9); }
                    if (!Convert.IsDBNull(dr.GetValue(10))) { entity.Images = dr.GetString(10); }
                    if (!Convert.IsDBNull(dr.GetValue(11))) { entity.LinkAddress = dr.GetString(11); }
                    if (!Convert.IsDBNull(dr.GetValue(12))) { entity.Flag = dr.GetInt32(12); }

                    ls.Add(entity);

                }
                // Closing here is redundant with the using block's dispose, but harmless.
                dr.Close();
            }
            return ls;

        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="page">当前页次</param>
        /// <param name="total">记录总数</param>
        /// <param name="orderby">排序方式</param>
        /// <param name="strWhere">过滤条件</param>
        /// <returns></returns>

        public List<EntYbBuyProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> parms = new List<SqlMetaData>();
            // Each SqlMetaData names a stored-procedure parameter, its value, its DbType and a
            // final flag. The procedure receives the table name and "*" as the field list, so it
            // returns whole rows.
            SqlMetaData parm = new SqlMetaData("@tblname", "YbBuyProduct", DbType.String, false);
            parms.Add(parm);
            parm = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            parms.Add(parm);
            parm = new SqlMetaData("@fldName", sortField, DbType.String, false);
            parms.Add(parm);
            // PageSize and PageIndex are passed as they are. How a page number maps to rows, and
            // whether it starts at 0 or 1, is decided inside the pagination procedure.
            parm = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            parms.Add(parm);
            parm = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            parms.Add(parm);
            // OrderType carries the caller's orderby integer unchanged. Its meaning is defined by
            // the procedure.
            parm = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            parms.Add(parm);
            parm = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            parms.Add(parm);
            List<EntYbBuyProduct> ls = new List<EntYbBuyProduct>();
            // The procedure is expected to return two result sets: first the page rows, then one
            // row holding the total count.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parms)))
            {
                // total is assigned before reading so the out parameter has a value even when no
                // count result set follows.
                total = 0;
                while (dr.Read())
                {

                    EntYbBuyProduct entity = new EntYbBuyProduct();

                    // The same positional mapping as GetList, so the procedure's "*" output must
                    // keep the table's column order.
                    if (!Convert.IsDBNull(dr.GetValue(0))) { entity.ProductId = dr.GetInt64(0); }
                    if (!Convert.IsDBNull(dr.GetValue(1))) { entity.ProductName = dr.GetString(1); }
                    if (!Convert.IsDBNull(dr.GetValue(2))) { entity.TypeId = dr.GetInt64(2); }
                    if (!Convert.IsDBNull(dr.GetValue(3))) { entity.UserName = dr.GetString(3); }
                    if (!Convert.IsDBNull(dr.GetValue(4))) { entity.BuyPrice = dr.GetDouble(4); }
                    if (!Convert.IsDBNull(dr.GetValue(5))) { entity.ProUpDate = dr.GetDateTime(5); }
                    if (!Convert.IsDBNull(dr.GetValue(6))) { entity.ProDays = dr.GetInt32(6); }
                    if (!Convert.IsDBNull(dr.GetValue(7))) { entity.BeginDate = dr.GetDateTime(7); }
                    if (!Convert.IsDBNull(dr.GetValue(8))) { entity.EndDate = dr.GetDateTime(8); }
                    if (!Convert.IsDBNull(dr.GetValue(9))) { entity.ClickPrice = dr.GetDouble(9); }
                    if (!Convert.IsDBNull(dr.GetValue(10))) { entity.Images = dr.GetString(10); }
                    if (!Convert.IsDBNull(dr.GetValue(11))) { entity.LinkAddress = dr.GetString(11); }
                    if (!Convert.IsDBNull(dr.GetValue(12))) { entity.Flag = dr.GetInt32(12); }

                    ls.Add(entity);

                }
                // NextResult moves past any unread page rows to the count set. If there is no
                // second set, or it is empty, total stays 0.
                if (dr.NextResult() && dr.Read())
                {
                    // The count is read as a 32-bit integer and widened into the long out
                    // parameter.
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return ls;
        }

        #endregion  BasicMethod

        #region ExtensionMethod

        /// <summary>
        /// 通过过滤条件取得实体对象
        /// </summary>
        /// <param name="strFilter">过滤条件</param>
        /// <returns>实体对象</returns>
        public EntYbBuyProduct GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // TOP 1 returns the first matching row, and which row that is depends on the
            // database's order when several match.
            strSql.Append("select top 1 * from YbBuyProduct ");
            strSql.Append(" where ");
            // " where " is always emitted, so strFilter must be a non-empty condition for the SQL
            // to parse.
            strSql.Append(string.Format("{0}", strFilter));
            EntYbBuyProduct entity = new EntYbBuyProduct();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            // A swallowed query failure leaves dt null and yields null, the same result as no
            // match.
            if (dt == null)
                return null;
            if (dt.Rows.Count > 0)
            {
                // Mapping by column name, identical to GetEntity. Null columns keep the entity's
                // default values.
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"])) { entity.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductName"])) { entity.ProductName = Convert.ToString(dt.Rows[0]["ProductName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["TypeId"])) { entity.TypeId = Convert.ToInt64(dt.Rows[0]["TypeId"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"])) { entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"])) { entity.BuyPrice = Convert.ToDouble(dt.Rows[0]["BuyPrice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ProUpDate"])) { entity.ProUpDate = Convert.ToDateTime(dt.Rows[0]["ProUpDate"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ProDays"])) { entity.ProDays = Convert.ToInt32(dt.Rows[0]["ProDays"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["BeginDate"])) { entity.BeginDate = Convert.ToDateTime(dt.Rows[0]["BeginDate"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["EndDate"])) { entity.EndDate = Convert.ToDateTime(dt.Rows[0]["EndDate"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ClickPrice"])) { entity.ClickPrice = Convert.ToDouble(dt.Rows[0]["ClickPrice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Images"])) { entity.Images = Convert.ToString(dt.Rows[0]["Images"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["LinkAddress"])) { entity.LinkAddress = Convert.ToString(dt.Rows[0]["LinkAddress"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"])) { entity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]); }

                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据限定条件取单个值
        /// </summary>
        /// <param name="strSingle">要获取栏位</param>
        /// <param name="strFilter">过滤条件</param>
        /// <returns>单个对象值</returns>
        public String GetSingleValue(string strSingle, string strFilter)
        {
            string str = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the select list verbatim, so it may be any column expression. The
            // lookup below only recognises plain column names.
            strSql.Append(string.Format("select top 1 {0} from YbBuyProduct", strSingle));
            // Only an exact empty string skips the filter. Any other value gets " where " plus its
            // text.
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
            // A failed query or no matching row leaves the result as the empty string, so callers
            // cannot tell "no row" from "null value".
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle is upper-cased and compared against each of the thirteen known column
                // names. For example, "buyprice" becomes "BUYPRICE", matches, and returns the
                // BuyPrice cell via ToString. A name outside this set returns "" even when the
                // query succeeds.
                if ("PRODUCTID" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ProductId"])) { str = dt.Rows[0]["ProductId"].ToString(); } }
                if ("PRODUCTNAME" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ProductName"])) { str = dt.Rows[0]["ProductName"].ToString(); } }
                if ("TYPEID" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["TypeId"])) { str = dt.Rows[0]["TypeId"].ToString(); } }
                if ("USERNAME" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["UserName"])) { str = dt.Rows[0]["UserName"].ToString(); } }
                if ("BUYPRICE" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"])) { str = dt.Rows[0]["BuyPrice"].ToString(); } }
                if ("PROUPDATE" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ProUpDate"])) { str = dt.Rows[0]["ProUpDate"].ToString(); } }
                if ("PRODAYS" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ProDays"])) { str = dt.Rows[0]["ProDays"].ToString(); } }
                if ("BEGINDATE" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["BeginDate"])) { str = dt.Rows[0]["BeginDate"].ToString(); } }
                if ("ENDDATE" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["EndDate"])) { str = dt.Rows[0]["EndDate"].ToString(); } }
                if ("CLICKPRICE" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ClickPrice"])) { str = dt.Rows[0]["ClickPrice"].ToString(); } }
                if ("IMAGES" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["Images"])) { str = dt.Rows[0]["Images"].ToString(); } }
                if ("LINKADDRESS" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["LinkAddress"])) { str = dt.Rows[0]["LinkAddress"].ToString(); } }
                if ("FLAG" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["Flag"])) { str = dt.Rows[0]["Flag"].ToString(); } }
            }
            // str is already a string; ToString returns its value unchanged.
            return str.ToString();
        }

        /// <summary>
        /// 根据限定条件取得数据记录数
        /// </summary>
        /// <param name="strFilter">限定条件</param>
        /// <returns>记录数</returns>
        public int GetRecordCount(string strFilter)
        {
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbBuyProduct ");
            // With a null or empty filter, every row in the table is counted.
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
            // Count(*) always yields exactly one row, so Rows[0] exists whenever the query
            // succeeded. A swallowed failure leaves dt null and the count at 0.
            if (dt != null && dt.Rows[0] != null)
            {
                // The scalar is converted with Convert.ToInt32, so the count must fit in an int.
                count = Convert.ToInt32(dt.Rows[0][0]);
            }
            return count;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>DictionaryEntry:Key=Sql语句,Value=DbParameter[]</returns>
        public DictionaryEntry TAdd(EntYbBuyProduct entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            // Builds the same ADD statement as Add but does not run it. When ChangeProperty is
            // null, the returned entry keeps a null Key and a null Value.
            List<SqlMetaData> parms = entity.ChangeProperty;
            DbParameter[] param = null;
            if (parms != null)
            {
                strSql = SqlBuilder.BuilderSQL(parms, "ADD", "YbBuyProduct", out param);
                // "--" starts a SQL line comment, so the appended GUID has no effect on execution.
                // It makes each Key distinct, even when two calls produce identical SQL.
                result.Key = strSql + "--" + Guid.NewGuid().ToString();
                // Value holds the DbParameter array that matches the placeholders in the Key's
                // SQL, and the two must be used together.
                result.Value = param;
            }
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>DictionaryEntry:Key=Sql语句,Value=DbParameter[]</returns>
        public DictionaryEntry TUpdate(EntYbBuyProduct entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> parms = entity.ChangeProperty;
            DbParameter[] param = null;
            if (parms != null)
            {
                // EDIT-mode counterpart of TAdd. It returns the update statement with a unique
                // comment suffix and its parameters, or an empty entry when ChangeProperty is
                // null.
                strSql = SqlBuilder.BuilderSQL(parms, "EDIT", "YbBuyProduct", out param);

                result.Key = strSql + "--" + Guid.NewGuid().ToString();
                result.Value = param;
            }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>DictionaryEntry:Key=Sql语句,Value=DbParameter[]</returns>
        public DictionaryEntry TDelete(EntYbBuyProduct entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> parms = entity.ChangeProperty;
            DbParameter[] param = null;
            if (parms != null)
            {
                // DEL-mode counterpart of TAdd. Nothing runs here, so whether the delete affects
                // any row is known only once the caller executes the returned statement.
                strSql = SqlBuilder.BuilderSQL(parms, "DEL", "YbBuyProduct", out param);
                result.Key = strSql + "--" + Guid.NewGuid().ToString();
                result.Value = param;
            }
            return result;
        }
        #endregion  ExtensionMethod
    }
}
