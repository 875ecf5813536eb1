/*
 * Reads and writes rows of the YbUserFinance table through the shared DbHelper, mapping them to
 * and from EntYbUserFinance objects. Add, Update and Delete build SQL from the entity's
 * ChangeProperty list via SqlBuilder, run it at once, and return true when at least one row
 * changed. TAdd, TUpdate and TDelete build the same SQL but return the statement and its
 * parameters as a DictionaryEntry for a caller to run later. Reads bind an id parameter, splice
 * caller-supplied filter, sort and top text into the SQL, or call the pagination stored procedure.
 * Single-row reads map columns by name from a DataTable and list reads map them by position from a
 * data reader. Several methods turn a database exception into false, null, zero or an empty
 * string, while the list, paging and Exists calls do not catch one.
 */
using System;
using garsavan.IDAL;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:EntYbUserFinance
    /// </summary>
    public class YbUserFinanceDAL : IYbUserFinanceDAL
    {
        #region  Method
        /// <summary>
        /// Runs whatever SQL text the caller passes straight through DbHelper, with no table name,
        /// filter or parameters added here.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// Returns one window of rows numbered by row_number() in the order given by sortExpress.
        /// That value goes into the over(order by ...) clause, so it must be a valid ORDER BY list
        /// such as "AddTime desc". The result holds only the listed columns, and its orderId column
        /// is that row number, not the table's OrderId.
        /// </summary>
        public DataSet GetUserFinancePaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            string strSql = string.Format(@"select * from 
                        (
                         select row_number() over(order by {0} ) as orderId,Id,UserName,ChargeType,
 Cost,AddTime,ChargeNum,ChargeBefore,ChargeAfter,Memo from 
                         YbUserFinance   ", sortExpress);

            #region 过滤条件
            // strWhere is appended directly after the table name inside the subquery, so a
            // non-empty value must carry its own leading " where " keyword. Unlike GetList, this
            // method adds nothing here.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            #endregion
            // The literal {0} and {1} survive the first Format call because they are appended only
            // now, and the second Format fills them. startIndex is the count of rows to skip, not
            // a page number: startIndex 20 with pageSize 10 keeps orderId 21 through 30.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            strSql = string.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbUserFinance");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            // The id travels as a bound parameter built from a one-item SqlMetaData list. The
            // method returns whatever DbHelper.Exists reports for the resulting count.
            List<SqlMetaData> guidPara = new List<SqlMetaData>();
            guidPara.Add(new SqlMetaData("@id", DbType.String, true));
            guidPara[0].ColValue = id;
            bool exists = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(guidPara));
            return exists;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbUserFinance entity)
        {
            bool rt = false;
            string strSql = string.Empty;
            // ChangeProperty is the entity's list of column metadata. When it is null, nothing is
            // sent to the database and the method reports false.
            List<SqlMetaData> guidPara = entity.ChangeProperty;
            DbParameter[] Para = null;
            if (guidPara != null)
            {
                // SqlBuilder turns that list into the statement for YbUserFinance and fills Para
                // with the matching parameters. The "ADD" tag selects the statement kind, as
                // "EDIT" and "DEL" do in Update and Delete.
                strSql = SqlBuilder.BuilderSQL(guidPara, "ADD", "YbUserFinance", out Para);
                try
                {
                    // The result is true only when the command affected at least one row. Any
                    // exception is caught below and also gives false, so callers cannot tell a
                    // failed insert from one that touched no rows.
                    int result = DbHelper.ExecuteCommand(strSql, Para);
                    if (result > 0)
                    {
                        rt = true;
                    }
                }
                catch
                {
                    rt = false;
                }
            }
            else
            {
                rt = false;
            }

            return rt;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbUserFinance entity)
        {
            bool rt = false;
            string strSql = string.Empty;
            // Follows the same flow as Add with the "EDIT" statement, whose column list and
            // condition come from SqlBuilder. A null ChangeProperty, zero affected rows and any
            // exception all give false.
            List<SqlMetaData> guidPara = entity.ChangeProperty;
            DbParameter[] Para = null;
            if (guidPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(guidPara, "EDIT", "YbUserFinance", out Para);
                try
                {
                    // An update whose condition matches no row returns false here even though no
                    // error occurred.
                    int result = DbHelper.ExecuteCommand(strSql.ToString(), Para);
                    if (result > 0)
                    {
                        rt = true;
                    }
                }
                catch
                {
                    rt = false;
                }
            }
            else
            {
                rt = false;
            }

            return rt;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbUserFinance entity)
        {
            bool rt = false;
            string strSql = string.Empty;
            // Follows the same flow as Add with the "DEL" statement. False covers a null
            // ChangeProperty, no deleted row and any exception alike.
            List<SqlMetaData> guidPara = entity.ChangeProperty;
            DbParameter[] Para = null;
            if (guidPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(guidPara, "DEL", "YbUserFinance", out Para);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSql.ToString(), Para);
                    if (result > 0)
                    {
                        rt = true;
                    }
                }
                catch
                {
                    rt = false;
                }
            }
            else
            {
                rt = false;
            }
            return rt;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbUserFinance GetEntity(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbUserFinance ");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            // The id is bound as a parameter, the same way Exists does it, rather than being
            // spliced into the SQL text.
            List<SqlMetaData> guidPara = new List<SqlMetaData>();
            guidPara.Add(new SqlMetaData("@id", DbType.String, true));
            guidPara[0].ColValue = id;
            EntYbUserFinance enyYbUserFinance = new EntYbUserFinance();
            DataTable dt = null;
            // A database exception is swallowed and leaves dt null. The code below turns that into
            // a null result, the same as when no row has that id.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(guidPara));
            }
            catch
            {
            }
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                   
                    // Each column is copied only when it is not DBNull, so a NULL leaves the
                    // property at the new entity's default. Columns are looked up by name outside
                    // the try, so the selected row must include every name read here, including
                    // OrderId and TableName.
                    if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    {
                        enyYbUserFinance.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    {
                        enyYbUserFinance.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeType"]))
                    {
                        enyYbUserFinance.ChargeType = Convert.ToString(dt.Rows[0]["ChargeType"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                    {
                        enyYbUserFinance.Cost = Convert.ToDecimal(dt.Rows[0]["Cost"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    {
                        enyYbUserFinance.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                    {
                        enyYbUserFinance.OrderId = Convert.ToString(dt.Rows[0]["OrderId"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeNum"]))
                    {
                        enyYbUserFinance.ChargeNum = Convert.ToString(dt.Rows[0]["ChargeNum"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeBefore"]))
                    {
                        enyYbUserFinance.ChargeBefore = Convert.ToDecimal(dt.Rows[0]["ChargeBefore"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeAfter"]))
                    {
                        enyYbUserFinance.ChargeAfter = Convert.ToDecimal(dt.Rows[0]["ChargeAfter"]);
                    }

                    if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
                    {
                        enyYbUserFinance.Memo = Convert.ToString(dt.Rows[0]["Memo"]);
                    }
                    if (!Convert.IsDBNull(dt.Rows[0]["TableName"]))
                    {
                        enyYbUserFinance.TableName = Convert.ToString(dt.Rows[0]["TableName"]);
                    }
                    // The table is disposed only on this path, after its single row has been
                    // copied into the entity.
                    dt.Dispose();
                    return enyYbUserFinance;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbUserFinance> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop becomes a TOP clause, so 50 gives "select top 50 *". Zero or a
            // negative value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbUserFinance ");
            // strWhere and strOrderBy are raw SQL fragments without their keywords, which this
            // method adds. A null or empty value skips that clause.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbUserFinance> list = new List<EntYbUserFinance>();
            // The reader is not wrapped in a try, so a database error reaches the caller. The
            // using block still closes and disposes the reader either way.
            using (DbDataReader rd = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (rd.Read())
                {
                    EntYbUserFinance entity = new EntYbUserFinance();
                                // Values are read by position, so the table's columns must come in
                                // this order: Id, UserName, ChargeType, Cost, AddTime, OrderId,
                                // ChargeNum, ChargeBefore, ChargeAfter, Memo, TableName. Each
                                // typed getter needs the matching database type, such as a 64-bit
                                // integer for Id and decimal for Cost, ChargeBefore and
                                // ChargeAfter. A DBNull column leaves the property at its default.
                                if (!Convert.IsDBNull(rd.GetValue(0)))
	        {
	            entity.Id = rd.GetInt64(0);
	        }
								if (!Convert.IsDBNull(rd.GetValue(1)))
	        {
	            entity.UserName = rd.GetString(1);
	        }
								if (!Convert.IsDBNull(rd.GetValue(2)))
	        {
	            entity.ChargeType = rd.GetString(2);
	        }
								if (!Convert.IsDBNull(rd.GetValue(3)))
	        {
	            entity.Cost = rd.GetDecimal(3);
	        }
								if (!Convert.IsDBNull(rd.GetValue(4)))
	        {
	            entity.AddTime = rd.GetDateTime(4);
	        }
								if (!Convert.IsDBNull(rd.GetValue(5)))
	        {
	            entity.OrderId = rd.GetString(5);
	        }
								if (!Convert.IsDBNull(rd.GetValue(6)))
	        {
	            entity.ChargeNum = rd.GetString(6);
	        }
								if (!Convert.IsDBNull(rd.GetValue(7)))
	        {
	            entity.ChargeBefore = rd.GetDecimal(7);
	        }
								if (!Convert.IsDBNull(rd.GetValue(8)))
	        {
	            entity.ChargeAfter = rd.GetDecimal(8);
	        }
								if (!Convert.IsDBNull(rd.GetValue(9)))
	        {
	            entity.Memo = rd.GetString(9);
	        }
								if (!Convert.IsDBNull(rd.GetValue(10)))
	        {
	            entity.TableName = rd.GetString(10);
	        }
	            list.Add(entity);
                }
                rd.Close();
            }
            return list;
        }
        /// <summary>
        /// 获得查询分页数据列表
        /// </summary>
        public List<EntYbUserFinance> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // All paging work is done by the pagination stored procedure. This method only passes
            // parameters: the table name, "*" as the field list, the sort field, page size, page
            // index, order type and a where text, whose meanings that procedure defines.
            List<SqlMetaData> DbParams = new List<SqlMetaData>();
            SqlMetaData DbParam = new SqlMetaData("@tblname", "YbUserFinance", DbType.String, false);
            DbParams.Add(DbParam);
            DbParam = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            DbParams.Add(DbParam);
            DbParam = new SqlMetaData("@fldName", sortField, DbType.String, false);
            DbParams.Add(DbParam);
            DbParam = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            DbParams.Add(DbParam);
            DbParam = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            DbParams.Add(DbParam);
            DbParam = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            DbParams.Add(DbParam);
            DbParam = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            DbParams.Add(DbParam);
            List<EntYbUserFinance> list = new List<EntYbUserFinance>();
            // The reader is walked as two result sets: the page rows first, then a single row
            // holding the total count.
            using (DbDataReader rd = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(DbParams)))
            {
                // total is assigned before anything is read, so the out value is set even when no
                // rows come back. It stays 0 if no second result set or count row arrives.
                total = 0;
                while (rd.Read())
                {
                    EntYbUserFinance entity = new EntYbUserFinance();
                                // Uses the same positional mapping as GetList, so the procedure's
                                // "*" field list must yield the columns in the table's order with
                                // the same types.
                                if (!Convert.IsDBNull(rd.GetValue(0)))
	        {
	            entity.Id = rd.GetInt64(0);
	        }
								if (!Convert.IsDBNull(rd.GetValue(1)))
	        {
	            entity.UserName = rd.GetString(1);
	        }
								if (!Convert.IsDBNull(rd.GetValue(2)))
	        {
	            entity.ChargeType = rd.GetString(2);
	        }
								if (!Convert.IsDBNull(rd.GetValue(3)))
	        {
	            entity.Cost = rd.GetDecimal(3);
	        }
								if (!Convert.IsDBNull(rd.GetValue(4)))
	        {
	            entity.AddTime = rd.GetDateTime(4);
	        }
								if (!Convert.IsDBNull(rd.GetValue(5)))
	        {
	            entity.OrderId = rd.GetString(5);
	        }
								if (!Convert.IsDBNull(rd.GetValue(6)))
	        {
	            entity.ChargeNum = rd.GetString(6);
	        }
								if (!Convert.IsDBNull(rd.GetValue(7)))
	        {
	            entity.ChargeBefore = rd.GetDecimal(7);
	        }
								if (!Convert.IsDBNull(rd.GetValue(8)))
	        {
	            entity.ChargeAfter = rd.GetDecimal(8);
	        }
								if (!Convert.IsDBNull(rd.GetValue(9)))
	        {
	            entity.Memo = rd.GetString(9);
	        }
								if (!Convert.IsDBNull(rd.GetValue(10)))
	        {
	            entity.TableName = rd.GetString(10);
	        }
	            list.Add(entity);
                }
                if (rd.NextResult())
                {
                    if (rd.Read())
                    {
                        // The count is read as a 32-bit integer and widened into the long total,
                        // so the first column of that row must hold an int value.
                        total = rd.GetInt32(0);
                    }
                }
                rd.Close();
            }
            return list;
        }

        /// <summary>
        /// 获得一个对象实体
        /// </summary>
        public EntYbUserFinance GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // strFilter is required because " where " is always appended and the filter follows as
            // raw SQL, for example "UserName='a' and ChargeType='b'". TOP 1 with no ORDER BY keeps
            // whichever matching row the server returns first.
            strSql.Append("select top 1 * from YbUserFinance ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntYbUserFinance enyYbUserFinance = new EntYbUserFinance();
            DataTable dt = null;
            // Exceptions are swallowed, so a failing filter and a missing row both come back as
            // null.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                // Mapping matches GetEntity: name-based lookups, with DBNull columns left at their
                // defaults. The whole row must therefore carry every column name read here.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    enyYbUserFinance.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    enyYbUserFinance.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ChargeType"]))
                {
                    enyYbUserFinance.ChargeType = Convert.ToString(dt.Rows[0]["ChargeType"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                {
                    enyYbUserFinance.Cost = Convert.ToDecimal(dt.Rows[0]["Cost"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                {
                    enyYbUserFinance.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                {
                    enyYbUserFinance.OrderId = Convert.ToString(dt.Rows[0]["OrderId"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ChargeNum"]))
                {
                    enyYbUserFinance.ChargeNum = Convert.ToString(dt.Rows[0]["ChargeNum"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ChargeBefore"]))
                {
                    enyYbUserFinance.ChargeBefore = Convert.ToDecimal(dt.Rows[0]["ChargeBefore"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ChargeAfter"]))
                {
                    enyYbUserFinance.ChargeAfter = Convert.ToDecimal(dt.Rows[0]["ChargeAfter"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
                {
                    enyYbUserFinance.Memo = Convert.ToString(dt.Rows[0]["Memo"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TableName"]))
                {
                    enyYbUserFinance.TableName = Convert.ToString(dt.Rows[0]["TableName"]);
                }

                return enyYbUserFinance;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得单个值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strReturnValue = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is placed in the select list exactly as given. The where clause is added
            // only when strFilter is not the empty string.
            strSql.Append(string.Format("select top 1 {0} from YbUserFinance", strSingle));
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
            // No row or a swallowed exception leaves the result as the empty string.
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle is compared case-insensitively with each known column name, and on a
                // match that column's value is turned into text. For example, "cost" upper-cases
                // to "COST" and returns the Cost value via ToString, so numbers and dates use the
                // current culture's format. Other text, such as an expression, matches no branch
                // and gives the empty string, as does a DBNull value.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    strReturnValue = dt.Rows[0]["Id"].ToString();
                }
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    strReturnValue = dt.Rows[0]["UserName"].ToString();
                }
                if ("CHARGETYPE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ChargeType"]))
                {
                    strReturnValue = dt.Rows[0]["ChargeType"].ToString();
                }
                if ("COST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Cost"]))
                {
                    strReturnValue = dt.Rows[0]["Cost"].ToString();
                }
                if ("ADDTIME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                {
                    strReturnValue = dt.Rows[0]["AddTime"].ToString();
                }
                if ("ORDERID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                {
                    strReturnValue = dt.Rows[0]["OrderId"].ToString();
                }
                if ("CHARGENUM" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ChargeNum"]))
                {
                    strReturnValue = dt.Rows[0]["ChargeNum"].ToString();
                }
                if ("CHARGEBEFORE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ChargeBefore"]))
                {
                    strReturnValue = dt.Rows[0]["ChargeBefore"].ToString();
                }
                if ("CHARGEAFTER" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ChargeAfter"]))
                {
                    strReturnValue = dt.Rows[0]["ChargeAfter"].ToString();
                }
                if ("MEMO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Memo"]))
                {
                    strReturnValue = dt.Rows[0]["Memo"].ToString();
                }
                if ("TABLENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TableName"]))
                {
                    strReturnValue = dt.Rows[0]["TableName"].ToString();
                }
            }
            return strReturnValue.ToString();
        }
        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int rCount = 0;
            StringBuilder strSql = new StringBuilder();
            // Counts every row when strFilter is null or empty. Otherwise it counts only rows
            // matching the raw filter text, which must not include the where keyword.
            strSql.Append("select Count(*) from YbUserFinance ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            // A failed query is swallowed and the method then returns 0, the same result as a
            // filter that matches nothing.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (dt != null)
            {
                if (dt.Rows[0] != null)
                {
                     // Count(*) returns one row with one integer column, read here by position and
                     // converted to int.
                     rCount = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            return rCount;
        }
        /// <summary>
        /// 增加事物
        /// </summary>
        public DictionaryEntry TAdd(EntYbUserFinance entity)
        {
            // Nothing is executed here: the insert statement and its parameters are packaged for a
            // caller to run later. A null ChangeProperty returns the default entry, whose Key and
            // Value are both null.
            DictionaryEntry strTran = default(DictionaryEntry);
            string strSql = string.Empty;
            List<SqlMetaData> guidPara = entity.ChangeProperty;
            DbParameter[] Para = null;
            if (guidPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(guidPara, "ADD", "YbUserFinance", out Para);
                // A new GUID is appended after "--", which SQL reads as the start of a comment, so
                // the text still runs as the same statement. Each Key stays distinct even when two
                // entries carry identical SQL, so they can sit side by side in a keyed collection.
                strTran.Key = strSql + "--" + Guid.NewGuid().ToString();
                strTran.Value = Para;
            }
            return strTran;
        }

        /// <summary>
        /// 更新事物
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUserFinance entity)
        {
            // Builds the "EDIT" statement the same way as TAdd, without running it. The Key gets
            // the same comment-wrapped GUID suffix, and a null ChangeProperty gives an entry with
            // null Key and Value.
            DictionaryEntry strTran = default(DictionaryEntry);
            string strSql = string.Empty;
            List<SqlMetaData> guidPara = entity.ChangeProperty;
            DbParameter[] Para = null;
            if (guidPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(guidPara, "EDIT", "YbUserFinance", out Para);
                strTran.Key = strSql + "--" + Guid.NewGuid().ToString();
                strTran.Value = Para;
            }
            return strTran;
        }

        /// <summary>
        /// 删除事物
        /// </summary>
        public DictionaryEntry TDelete(EntYbUserFinance entity)
        {
            // Builds the "DEL" statement the same way as TAdd, without running it. The Key gets
            // the same comment-wrapped GUID suffix, and a null ChangeProperty gives an entry with
            // null Key and Value.
            DictionaryEntry strTran = default(DictionaryEntry);
            string strSql = string.Empty;
            List<SqlMetaData> guidPara = entity.ChangeProperty;
            DbParameter[] Para = null;
            if (guidPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(guidPara, "DEL", "YbUserFinance", out Para);
                strTran.Key = strSql + "--" + Guid.NewGuid().ToString();
                strTran.Value = Para;
            }
            return strTran;
        }
        #endregion  Method
    }
}
