/*
 * Reads and writes rows of the OfDetileCardInfo table through DbHelper and copies each row into an
 * EntOfDetileCardInfo. Exists and GetEntity send the card id as a named parameter. The other
 * queries build SQL text by pasting in the filter, sort or column fragments that the caller
 * supplies. Add, Update and Delete pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL
 * in "ADD", "EDIT" or "DEL" mode and run the result at once. TAdd, TUpdate and TDelete build the
 * same statements but return them, with their parameters, for a caller to run later. No state is
 * kept between calls, and the methods that catch exceptions report failure the same way as
 * "nothing found".
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:OfDetileCardInfoDAL
    /// </summary>
    public class OfDetileCardInfoDAL : IOfDetileCardInfoDAL
    {
        /// <summary>
        /// 动态SQL语句查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The text goes to DbHelper unchanged, with no checks here, and any exception from
            // DbHelper reaches the caller.
            DataSet ds = DbHelper.GetDataSet(sql);
            return ds;
        }

        #region  MethodEx

        /// <summary>
        /// 分页数据记录
        /// </summary>
        /// <param name="startIndex">起始行号(从该行之后开始)</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="sortExpress">排序表达式</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>返回分页数据记录集</returns>
        public DataSet GetOfDetileCardInfoPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // Paging works by numbering the rows with ROW_NUMBER in an inner query and then
            // filtering that number in the outer query. sortExpress goes straight into OVER(ORDER
            // BY ...), so it must be a valid, non-empty sort list or the statement fails. Because
            // sortExpress and strWhere are joined into the text before string.Format runs, any
            // curly brace in them would be read as a format placeholder and can make Format throw.
            string strSql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,
                     Cardid,Pervalue,Inprice,Sysddprice,Sysdd1price,Sysdd2price,Memberprice,
                     Innum,Cardname,Othername,Amounts,Subclassid,Classtype,Fullcostsite,
                     Caption,Lastreftime,Parentcardid,Parentcardname from 
                     OfDetileCardInfo ";
            // strWhere is placed directly after the table name, so here it must start with its own
            // "where" keyword, unlike in GetList. A null value passes this check, but joining null
            // adds nothing to the text.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            // The window keeps rows whose number is above startIndex and at most startIndex plus
            // pageSize. For example, startIndex 20 with pageSize 10 returns rows 21 to 30, so
            // startIndex is a row offset, not a page number.
            strSql += "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // {0} appears twice in the text, and both copies take startIndex; {1} takes pageSize.
            strSql = string.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }

       
        /// <summary>
        /// 数据表OfDetileCardInfo的删除行为
        /// </summary>
        /// <param name="strWhere">删除条件</param>
        /// <returns>是否删除成功</returns>
        public bool MyDelete(string strWhere)
        {
            // The result stays false unless the statement runs and affects at least one row.
            bool result = false;
            StringBuilder strSql = new StringBuilder();
            // strWhere follows the table name directly, so it must include the "where" keyword
            // itself. An empty strWhere gives a delete with no condition, which applies to every
            // row in the table.
            strSql.Append("delete OfDetileCardInfo ");
            strSql.Append(strWhere);
            try
            {
                int rows = DbHelper.ExecuteCommand(strSql.ToString());
                // When no row matches and when the statement throws, the method returns false in
                // both cases, so a caller cannot tell the two apart.
                if (rows > 0)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        #endregion  MethodEx

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="cardid">主键值</param>
        public bool Exists(string cardid)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from OfDetileCardInfo");
            strSql.Append(" where ");
            strSql.Append("cardid=@cardid");
            // The card id is bound as the named parameter @cardid instead of being written into
            // the SQL text.
            List<SqlMetaData> par = new List<SqlMetaData>(){
					new SqlMetaData("@cardid",DbType.String,true)			};
            // The value is set after the list is built and is read when DbHelper.CreateParameter
            // turns the metadata into DbParameter objects.
            par[0].ColValue = cardid;
            // The answer is whatever DbHelper.Exists reports for the count query. Exceptions are
            // not caught here and pass to the caller.
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(par));
            return result;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">添加到数据表OfDetileCardInfo的对象</param>
        /// <returns>返回值：是否执行成功</returns>
        public bool Add(EntOfDetileCardInfo entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // The statement is built only from the entity's ChangeProperty list. A null entity
            // throws here, outside the try block, while a null list skips the database and returns
            // false.
            List<SqlMetaData> sqlParams = entity.ChangeProperty;
            DbParameter[] parameterList = null;
            if (sqlParams != null)
            {
                // In "ADD" mode BuilderSQL returns the statement text and fills parameterList
                // through the out argument. The table name is fixed to OfDetileCardInfo.
                strSql = SqlBuilder.BuilderSQL(sqlParams, "ADD", "OfDetileCardInfo", out parameterList);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql, parameterList);
                    // Success means at least one row was affected. Any exception from running the
                    // statement is swallowed and reported as false.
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
        /// <param name="entity">要更新的数据表OfDetileCardInfo的对象</param>
        /// <returns>返回值：是否执行成功</returns>
        public bool Update(EntOfDetileCardInfo entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // As in Add, a null ChangeProperty means nothing is sent to the database and the
            // result is false.
            List<SqlMetaData> sqlParams = entity.ChangeProperty;
            DbParameter[] parameterList = null;
            if (sqlParams != null)
            {
                // "EDIT" mode lets SqlBuilder decide both the columns to set and the condition
                // that picks the row, based on the metadata in the list.
                strSql = SqlBuilder.BuilderSQL(sqlParams, "EDIT", "OfDetileCardInfo", out parameterList);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameterList);
                    // An update whose condition matches no row affects zero rows, so it returns
                    // false just like a failed statement.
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
        /// <param name="entity">要删除的数据表OfDetileCardInfo的对象</param>
        /// <returns>返回值：是否执行成功</returns>
        public bool Delete(EntOfDetileCardInfo entity)
        {
            bool result = false;
            string strSql = string.Empty;
            List<SqlMetaData> sqlParams = entity.ChangeProperty;
            DbParameter[] parameterList = null;
            if (sqlParams != null)
            {
                // "DEL" mode leaves it to SqlBuilder to decide which columns of the metadata form
                // the delete condition.
                strSql = SqlBuilder.BuilderSQL(sqlParams, "DEL", "OfDetileCardInfo", out parameterList);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameterList);
                    // Success means at least one row was removed. Zero matches and thrown
                    // exceptions both give false.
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
        /// <param name="cardid">值类型参数</param>
        /// <returns>返回类型：Entity.EntOfDetileCardInfo对象</returns>
        public EntOfDetileCardInfo GetEntity(string cardid)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from OfDetileCardInfo ");
            strSql.Append(" where ");
            strSql.Append("cardid=@cardid");
            List<SqlMetaData> par = new List<SqlMetaData>(){
					new SqlMetaData("@cardid",DbType.String,true)			};
            par[0].ColValue = cardid;

            // The entity is created before the query runs, but it is returned only when a row is
            // found.
            EntOfDetileCardInfo entity = new EntOfDetileCardInfo();
            DataTable dt = null;
            // Any exception from the query is swallowed and leaves dt null, so a database error
            // returns null, the same as an unknown card id.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(par));
            }
            catch { }
            // Only the first row is read. Because the match is on cardid, more than one row is not
            // expected here.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each column is copied only when it is not DBNull, so a NULL column leaves that
                // property at whatever value a new EntOfDetileCardInfo holds. The Convert calls
                // are outside the try block, so a value that cannot convert to the property's type
                // throws.
                if (!Convert.IsDBNull(dt.Rows[0]["Cardid"])) { entity.Cardid = Convert.ToString(dt.Rows[0]["Cardid"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Pervalue"])) { entity.Pervalue = Convert.ToDecimal(dt.Rows[0]["Pervalue"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Inprice"])) { entity.Inprice = Convert.ToDecimal(dt.Rows[0]["Inprice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Sysddprice"])) { entity.Sysddprice = Convert.ToDecimal(dt.Rows[0]["Sysddprice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Sysdd1price"])) { entity.Sysdd1price = Convert.ToDecimal(dt.Rows[0]["Sysdd1price"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Sysdd2price"])) { entity.Sysdd2price = Convert.ToDecimal(dt.Rows[0]["Sysdd2price"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Memberprice"])) { entity.Memberprice = Convert.ToDecimal(dt.Rows[0]["Memberprice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Innum"])) { entity.Innum = Convert.ToInt32(dt.Rows[0]["Innum"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Cardname"])) { entity.Cardname = Convert.ToString(dt.Rows[0]["Cardname"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Othername"])) { entity.Othername = Convert.ToString(dt.Rows[0]["Othername"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Amounts"])) { entity.Amounts = Convert.ToString(dt.Rows[0]["Amounts"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Subclassid"])) { entity.Subclassid = Convert.ToString(dt.Rows[0]["Subclassid"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Classtype"])) { entity.Classtype = Convert.ToInt32(dt.Rows[0]["Classtype"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Fullcostsite"])) { entity.Fullcostsite = Convert.ToString(dt.Rows[0]["Fullcostsite"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Caption"])) { entity.Caption = Convert.ToString(dt.Rows[0]["Caption"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Lastreftime"])) { entity.Lastreftime = Convert.ToString(dt.Rows[0]["Lastreftime"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Parentcardid"])) { entity.Parentcardid = Convert.ToString(dt.Rows[0]["Parentcardid"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Parentcardname"])) { entity.Parentcardname = Convert.ToString(dt.Rows[0]["Parentcardname"]); }
                dt.Dispose();
                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表 - 如查全部 intTop 参数传 0 即可 
        /// </summary>
        /// <param name="intTop">获取多少数据</param>
        /// <param name="strWhere">查询条件(注意: 不要加where)</param>
        /// <param name="strOrderBy">排序条件(注意: 不要加order by)</param>
        /// <returns>返回实体对象集</returns>
        public List<EntOfDetileCardInfo> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop adds TOP n; for example, 5 gives "select top 5 * ". Zero or a
            // negative value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from OfDetileCardInfo ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                // The "where" keyword is added here, so strWhere must be a bare condition. This
                // differs from the paged query and MyDelete, where the caller supplies the
                // keyword.
                strSql.Append(" where " + strWhere);
            }
            if (!String.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }

            List<EntOfDetileCardInfo> list = new List<EntOfDetileCardInfo>();
            // The reader is disposed by the using block. Exceptions from the query or from the
            // typed getters are not caught and reach the caller.
            using (DbDataReader rdr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (rdr.Read())
                {
                    EntOfDetileCardInfo entity = new EntOfDetileCardInfo();
                    // Columns are read by position 0 to 17, so this depends on "select *"
                    // returning the table's columns in exactly this order. Adding or reordering
                    // columns in the table would shift every later field.
                    if (!Convert.IsDBNull(rdr.GetValue(0)))
                    {
                        entity.Cardid = rdr.GetString(0);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(1)))
                    {
                        // The typed getters such as GetDecimal, GetInt32 and GetString do not
                        // convert, so the column types in the database must match them exactly or
                        // InvalidCastException is thrown.
                        entity.Pervalue = rdr.GetDecimal(1);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(2)))
                    {
                        entity.Inprice = rdr.GetDecimal(2);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(3)))
                    {
                        entity.Sysddprice = rdr.GetDecimal(3);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(4)))
                    {
                        entity.Sysdd1price = rdr.GetDecimal(4);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(5)))
                    {
                        entity.Sysdd2price = rdr.GetDecimal(5);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(6)))
                    {
                        entity.Memberprice = rdr.GetDecimal(6);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(7)))
                    {
                        entity.Innum = rdr.GetInt32(7);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(8)))
                    {
                        entity.Cardname = rdr.GetString(8);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(9)))
                    {
                        entity.Othername = rdr.GetString(9);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(10)))
                    {
                        entity.Amounts = rdr.GetString(10);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(11)))
                    {
                        entity.Subclassid = rdr.GetString(11);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(12)))
                    {
                        entity.Classtype = rdr.GetInt32(12);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(13)))
                    {
                        entity.Fullcostsite = rdr.GetString(13);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(14)))
                    {
                        entity.Caption = rdr.GetString(14);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(15)))
                    {
                        entity.Lastreftime = rdr.GetString(15);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(16)))
                    {
                        entity.Parentcardid = rdr.GetString(16);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(17)))
                    {
                        entity.Parentcardname = rdr.GetString(17);
                    }
                    list.Add(entity);
                }
                rdr.Close();
            }
            return list;
        }

        /// <summary>
        /// 获取分页数据列表(with Procedure)
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">每页返回的记录条数</param>
        /// <param name="page">页码</param>
        /// <param name="total">返回当前条件下记录总数</param>
        /// <param name="orderby">0 为降序；  1 为升序</param>
        /// <param name="strWhere">额外的查询条件(格式 Category=1,不用带where字符)</param>
        /// <returns>返回实体集</returns>
        public List<EntOfDetileCardInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> sqlParam = new List<SqlMetaData>();
            // The fixed table name and the "*" field list make the procedure return whole rows of
            // this table.
            SqlMetaData sqlMd = new SqlMetaData("@tblname", "OfDetileCardInfo", DbType.String, false);
            sqlParam.Add(sqlMd);
            sqlMd = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            sqlParam.Add(sqlMd);
            // sortField names the column the procedure sorts and pages by. The page size, page
            // index, order type and extra condition follow in separate parameters.
            sqlMd = new SqlMetaData("@fldName", sortField, DbType.String, false);
            sqlParam.Add(sqlMd);
            sqlMd = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            sqlParam.Add(sqlMd);
            sqlMd = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            sqlParam.Add(sqlMd);
            sqlMd = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            sqlParam.Add(sqlMd);
            // strWhere is handed to the procedure as a value. Per the method's own description it
            // is a condition without the "where" keyword.
            sqlMd = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            sqlParam.Add(sqlMd);
            List<EntOfDetileCardInfo> list = new List<EntOfDetileCardInfo>();
            // The "pagination" procedure is run by name as a stored procedure, and it is expected
            // to return up to two result sets.
            using (DbDataReader rdr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(sqlParam)))
            {
                // total is set to zero first, so it stays zero when the second result set is
                // missing or empty.
                total = 0;
                while (rdr.Read())
                {
                    EntOfDetileCardInfo entity = new EntOfDetileCardInfo();
                    // The mapping by position matches GetList and relies on the "*" field list
                    // returning the table's columns in table order.
                    if (!Convert.IsDBNull(rdr.GetValue(0)))
                    {
                        entity.Cardid = rdr.GetString(0);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(1)))
                    {
                        entity.Pervalue = rdr.GetDecimal(1);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(2)))
                    {
                        entity.Inprice = rdr.GetDecimal(2);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(3)))
                    {
                        entity.Sysddprice = rdr.GetDecimal(3);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(4)))
                    {
                        entity.Sysdd1price = rdr.GetDecimal(4);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(5)))
                    {
                        entity.Sysdd2price = rdr.GetDecimal(5);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(6)))
                    {
                        entity.Memberprice = rdr.GetDecimal(6);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(7)))
                    {
                        entity.Innum = rdr.GetInt32(7);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(8)))
                    {
                        entity.Cardname = rdr.GetString(8);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(9)))
                    {
                        entity.Othername = rdr.GetString(9);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(10)))
                    {
                        entity.Amounts = rdr.GetString(10);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(11)))
                    {
                        entity.Subclassid = rdr.GetString(11);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(12)))
                    {
                        entity.Classtype = rdr.GetInt32(12);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(13)))
                    {
                        entity.Fullcostsite = rdr.GetString(13);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(14)))
                    {
                        entity.Caption = rdr.GetString(14);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(15)))
                    {
                        entity.Lastreftime = rdr.GetString(15);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(16)))
                    {
                        entity.Parentcardid = rdr.GetString(16);
                    }
                    if (!Convert.IsDBNull(rdr.GetValue(17)))
                    {
                        entity.Parentcardname = rdr.GetString(17);
                    }
                    list.Add(entity);
                }
                // The second result set is expected to carry the total record count in the first
                // column of its first row.
                if (rdr.NextResult())
                {
                    if (rdr.Read())
                    {
                        // The count is read with GetInt32 and widened to long, so the procedure
                        // must return it as an int, not as a bigint.
                        total = rdr.GetInt32(0);
                    }
                }
                rdr.Close();
            }
            return list;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="strFilter">筛选字段</param>
        /// <returns>返回类型：Entity.EntOfDetileCardInfo对象</returns>
        public EntOfDetileCardInfo GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // "top 1" without an ORDER BY means that, when several rows match, the query does not
            // fix which one is returned.
            strSql.Append("select top 1 * from OfDetileCardInfo ");
            strSql.Append(" where ");
            // strFilter is pasted in as a bare condition after "where". An empty or null filter
            // leaves "where" with nothing after it, and the failed query returns null through the
            // catch below.
            strSql.Append(string.Format("{0}", strFilter));

            EntOfDetileCardInfo entity = new EntOfDetileCardInfo();
            DataTable dt = null;
            try
            {
                // Unlike GetEntity, this query has no parameters, so any values must already be
                // written into strFilter.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            // A swallowed exception leaves dt null. Like the no-row case below, it returns null,
            // so callers cannot tell the two apart.
            if (dt == null)
            {
                return null;
            }

            if (dt.Rows.Count > 0)
            {
                // Columns are read by name with the same DBNull and conversion rules as GetEntity.
                // A conversion failure here is not caught.
                if (!Convert.IsDBNull(dt.Rows[0]["Cardid"])) { entity.Cardid = Convert.ToString(dt.Rows[0]["Cardid"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Pervalue"])) { entity.Pervalue = Convert.ToDecimal(dt.Rows[0]["Pervalue"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Inprice"])) { entity.Inprice = Convert.ToDecimal(dt.Rows[0]["Inprice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Sysddprice"])) { entity.Sysddprice = Convert.ToDecimal(dt.Rows[0]["Sysddprice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Sysdd1price"])) { entity.Sysdd1price = Convert.ToDecimal(dt.Rows[0]["Sysdd1price"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Sysdd2price"])) { entity.Sysdd2price = Convert.ToDecimal(dt.Rows[0]["Sysdd2price"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Memberprice"])) { entity.Memberprice = Convert.ToDecimal(dt.Rows[0]["Memberprice"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Innum"])) { entity.Innum = Convert.ToInt32(dt.Rows[0]["Innum"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Cardname"])) { entity.Cardname = Convert.ToString(dt.Rows[0]["Cardname"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Othername"])) { entity.Othername = Convert.ToString(dt.Rows[0]["Othername"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Amounts"])) { entity.Amounts = Convert.ToString(dt.Rows[0]["Amounts"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Subclassid"])) { entity.Subclassid = Convert.ToString(dt.Rows[0]["Subclassid"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Classtype"])) { entity.Classtype = Convert.ToInt32(dt.Rows[0]["Classtype"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Fullcostsite"])) { entity.Fullcostsite = Convert.ToString(dt.Rows[0]["Fullcostsite"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Caption"])) { entity.Caption = Convert.ToString(dt.Rows[0]["Caption"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Lastreftime"])) { entity.Lastreftime = Convert.ToString(dt.Rows[0]["Lastreftime"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Parentcardid"])) { entity.Parentcardid = Convert.ToString(dt.Rows[0]["Parentcardid"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["Parentcardname"])) { entity.Parentcardname = Convert.ToString(dt.Rows[0]["Parentcardname"]); }
                return entity;
            }
            else
            {
                return null;
            }
        }
        #endregion  BasicMethod


        #region  ExtensionMethod

        /// <summary>
        /// 得到单个字段的值
        /// </summary>
        /// <param name="strSingle">筛选字段</param>
        /// <param name="strFilter">筛选条件</param>
        /// <returns>返回类型：字段值字符串</returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strValue = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the select list unchanged, so it must be a column name or
            // expression that is valid for this table.
            strSql.Append(string.Format("select top 1 {0} from OfDetileCardInfo", strSingle));
            // A null strFilter passes this check, and string.Format turns it into an empty string,
            // leaving a bare "where". That query fails and returns an empty result through the
            // catch.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;
            try
            {
                // Errors are swallowed, so a bad column name or filter gives an empty string
                // instead of an exception.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }

            if (dt != null && dt.Rows.Count > 0)
            {
                // The value returned is chosen by matching strSingle, ignoring case, against the
                // known column names. For example, "cardname" becomes "CARDNAME" and returns the
                // Cardname value. Any other text, such as an expression or an alias, matches
                // nothing and gives an empty string even though the query ran.
                if ("CARDID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Cardid"])) { strValue = dt.Rows[0]["Cardid"].ToString(); }
                // A matched column that holds NULL is skipped, so NULL also comes back as an empty
                // string.
                if ("PERVALUE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Pervalue"])) { strValue = dt.Rows[0]["Pervalue"].ToString(); }
                if ("INPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Inprice"])) { strValue = dt.Rows[0]["Inprice"].ToString(); }
                if ("SYSDDPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Sysddprice"])) { strValue = dt.Rows[0]["Sysddprice"].ToString(); }
                if ("SYSDD1PRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Sysdd1price"])) { strValue = dt.Rows[0]["Sysdd1price"].ToString(); }
                if ("SYSDD2PRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Sysdd2price"])) { strValue = dt.Rows[0]["Sysdd2price"].ToString(); }
                if ("MEMBERPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Memberprice"])) { strValue = dt.Rows[0]["Memberprice"].ToString(); }
                if ("INNUM" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Innum"])) { strValue = dt.Rows[0]["Innum"].ToString(); }
                if ("CARDNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Cardname"])) { strValue = dt.Rows[0]["Cardname"].ToString(); }
                if ("OTHERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Othername"])) { strValue = dt.Rows[0]["Othername"].ToString(); }
                if ("AMOUNTS" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Amounts"])) { strValue = dt.Rows[0]["Amounts"].ToString(); }
                if ("SUBCLASSID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Subclassid"])) { strValue = dt.Rows[0]["Subclassid"].ToString(); }
                if ("CLASSTYPE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Classtype"])) { strValue = dt.Rows[0]["Classtype"].ToString(); }
                if ("FULLCOSTSITE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Fullcostsite"])) { strValue = dt.Rows[0]["Fullcostsite"].ToString(); }
                if ("CAPTION" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Caption"])) { strValue = dt.Rows[0]["Caption"].ToString(); }
                if ("LASTREFTIME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Lastreftime"])) { strValue = dt.Rows[0]["Lastreftime"].ToString(); }
                if ("PARENTCARDID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Parentcardid"])) { strValue = dt.Rows[0]["Parentcardid"].ToString(); }
                if ("PARENTCARDNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Parentcardname"])) { strValue = dt.Rows[0]["Parentcardname"].ToString(); }
            }
            // The result is empty when the query fails, no row matches, the value is NULL or
            // strSingle is not one of the listed names.
            return strValue.ToString();
        }

        /// <summary>
        /// 获取当前表的记录总数
        /// </summary>
        /// <param name="strFilter">筛选条件</param>
        /// <returns>当数数据表的记录数</returns>
        public int GetRecordCount(string strFilter)
        {
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            // COUNT(*) counts every row that meets the filter, including rows that contain NULL
            // values.
            strSql.Append("select Count(*) from OfDetileCardInfo ");
            // Unlike GetSingleValue, this checks for both null and empty, so either one counts the
            // whole table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                // A failing query is swallowed and leaves count at zero, which looks the same as
                // an empty table.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt != null && dt.Rows[0] != null)
            {
                // The count is taken from the first column of the single row that the COUNT query
                // returns.
                count = Convert.ToInt32(dt.Rows[0][0]);
            }
            return count;
        }
        #endregion  ExtensionMethod

        #region  映射分布式事务处理

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">添加到数据表OfDetileCardInfo的对象</param>
        /// <returns>返回值：SQL语句与参数</returns>
        public DictionaryEntry TAdd(EntOfDetileCardInfo entity)
        {
			// A new DictionaryEntry has a null Key and a null Value. It is returned that way when
			// ChangeProperty is null, so a caller must check Key for null before using it.
			DictionaryEntry de = new DictionaryEntry();            
            string strSql = string.Empty;
            List<SqlMetaData> sqlParams = entity.ChangeProperty;
            DbParameter[] parameterList = null;
            if (sqlParams != null)
            {
                // The statement is built in "ADD" mode exactly as in Add, but nothing is sent to
                // the database here.
                strSql = SqlBuilder.BuilderSQL(sqlParams, "ADD", "OfDetileCardInfo", out parameterList);
				// In T-SQL, text after "--" is a line comment, so the GUID suffix does not change
				// the statement. A new GUID on each call makes every Key distinct, even for
				// identical statements.
				de.Key = strSql + "--" + Guid.NewGuid().ToString();
                // The Value holds the DbParameter array that belongs to the statement in Key, so
                // the two must be used together.
                de.Value = parameterList;                
            }
            return de;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">要更新的数据表OfDetileCardInfo的对象</param>
        /// <returns>返回值：SQL语句与参数</returns>
        public DictionaryEntry TUpdate(EntOfDetileCardInfo entity)
        {
			DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlParams = entity.ChangeProperty;
            DbParameter[] parameterList = null;
            if (sqlParams != null)
            {
                // "EDIT" mode builds the same statement as Update. The GUID suffix works as in
                // TAdd, and nothing is run here.
                strSql = SqlBuilder.BuilderSQL(sqlParams, "EDIT", "OfDetileCardInfo", out parameterList);
				de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameterList;
            }
            // The entry is empty when the entity has no ChangeProperty list, so a caller must skip
            // entries whose Key is null.
            return de;
        }
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">要删除的数据表OfDetileCardInfo的对象</param>
        /// <returns>返回值：SQL语句与参数</returns>
        public DictionaryEntry TDelete(EntOfDetileCardInfo entity)
        {
			DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlParams = entity.ChangeProperty;
            DbParameter[] parameterList = null;
            if (sqlParams != null)
            {
                // "DEL" mode builds the same statement as Delete, which a caller runs later with
                // the parameter array stored in Value.
                strSql = SqlBuilder.BuilderSQL(sqlParams, "DEL", "OfDetileCardInfo", out parameterList);
				de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameterList;
            }
            // As in TAdd, a null ChangeProperty returns an entry with a null Key and a null Value.
            return de;
        }
        #endregion  映射分布式事务处理

    }
}
