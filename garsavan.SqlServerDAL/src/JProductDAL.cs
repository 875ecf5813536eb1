/*
 * Reads and writes rows of the JProduct table. Result rows become EntJProduct objects, and an
 * entity's ChangeProperty metadata becomes insert, update and delete statements through SqlBuilder
 * with the verbs "ADD", "EDIT" and "DEL". Every statement runs through DbHelper. Add, Update,
 * Delete and MyDelete swallow exceptions and report false; GetEntity, GetEntityByFilter and
 * GetSingleValue swallow query exceptions; GetRecordCount rethrows; the reader-based lists let
 * exceptions propagate. Paging uses either a row_number query or the "pagination" stored
 * procedure, whose second result set carries the total, while TAdd, TUpdate and TDelete only
 * package a statement and its parameters for a caller to run later.
 */
namespace garsavan.SqlServerDAL
{
	using System;
	using System.Text;
	using System.Data;
	using System.Data.Common;
	using System.Collections;
	using System.Collections.Generic;
    using garsavan.Entity;
    using garsavan.Utility;

	/// <summary>
	/// 数据访问类:JProduct
	/// </summary>
    public class JProductDAL : garsavan.IDAL.IJProductDAL
	{
		public JProductDAL()
		{ }
        #region  返回数据集
        /// <summary>
        /// Runs the caller's SQL text exactly as given, with no table name or filter added here.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }
        /// <summary>
        /// The whole filter, including the where keyword, comes from strWhere and is appended
        /// straight after the table name. An empty strWhere leaves the delete without a filter, so
        /// every row is removed. True means at least one row was deleted; no match and a thrown
        /// exception both give false.
        /// </summary>
        public bool MyDelete(string strWhere)
        {
            bool bReturn = false;
            string strSql = "delete JProduct ";
            strSql += strWhere;
            try
            {
                // The command's return value is treated as the affected row count, and only a
                // count above zero counts as success.
                int nRecord = DbHelper.ExecuteCommand(strSql);
                if (nRecord > 0)
                {
                    bReturn = true;
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// startIndex is a number of rows to skip, not a page number: with startIndex 20 and
        /// pageSize 10 the outer filter keeps orderId 21 through 30. strWhere is appended right
        /// after the table name, so it must bring its own where keyword, and sortExpress becomes
        /// the body of the row_number order by.
        /// </summary>
        public DataSet GetJProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            string strSql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,
                     CategoryCode,ProductCode,ProductFullName,UseType,SupplierID,
                     ParPrice,PurchasePrice from 
                     JProduct ";
            // A null strWhere also passes this check, but concatenating null adds nothing, so it
            // behaves like an empty one.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            // Both {0} markers take startIndex, so the upper bound is startIndex plus pageSize.
            // The whole string then goes through string.Format, so a brace inside sortExpress or
            // strWhere would be read as a format item and make the call throw.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            strSql = string.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }
        #endregion  返回数据集
        #region  基本方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string categoryCode)
        {
            // The category code is bound as a parameter rather than spliced into the text, and the
            // result is whatever DbHelper.Exists makes of the count(1) query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from JProduct");
            strSql.Append(" where ");
            strSql.Append("categoryCode=@categoryCode");
            List<SqlMetaData> meta = new List<SqlMetaData>()
            {
                new SqlMetaData("@categoryCode",DbType.String,true)          
            };


            meta[0].ColValue = categoryCode;



            bool exists = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(meta));

            return exists;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntJProduct entity)
        {

            // A null ChangeProperty means there is nothing to write, so false comes back without a
            // database call. Otherwise SqlBuilder produces the insert text and fills parameter,
            // and true is returned only when at least one row was affected. A null entity throws
            // at the ChangeProperty read, which sits outside the try.
            bool bReturn = false;
            string strSql = string.Empty;
            List<SqlMetaData> entityMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] parameter = null;
            if (entityMetaData != null)
            {
                // SqlBuilder fills parameter through out, and the array is handed to
                // ExecuteCommand together with the statement it belongs to.
                strSql = SqlBuilder.BuilderSQL(entityMetaData, "ADD", "JProduct", out parameter);
                try
                {
                    int nRecord = DbHelper.ExecuteCommand(strSql, parameter);
                    if (nRecord > 0)
                    {
                        bReturn = true;
                    }
                }
                catch
                {
                    bReturn = false;
                }
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntJProduct entity)
        {
            // Same flow as Add with the EDIT verb. An update that affects zero rows returns false,
            // which looks the same to the caller as a command that failed.
            bool bReturn = false;
            string strSql = string.Empty;
            List<SqlMetaData> entityMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] parameter = null;
            if (entityMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(entityMetaData, "EDIT", "JProduct", out parameter);
                try
                {
                    int nRecord = DbHelper.ExecuteCommand(strSql.ToString(), parameter);
                    if (nRecord > 0)
                    {
                        bReturn = true;
                    }
                }
                catch
                {
                    bReturn = false;
                }
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntJProduct entity)
        {
            // Same flow as Add with the DEL verb. The statement is built from the entity's
            // ChangeProperty list alone, and no key is passed separately.
            bool bReturn = false;
            string strSql = string.Empty;
            List<SqlMetaData> entityMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] parameter = null;
            if (entityMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(entityMetaData, "DEL", "JProduct", out parameter);
                try
                {
                    int nRecord = DbHelper.ExecuteCommand(strSql.ToString(), parameter);
                    if (nRecord > 0)
                    {
                        bReturn = true;
                    }
                }
                catch
                {
                    bReturn = false;
                }
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntJProduct GetEntity(string categoryCode)
        {
            // Looks the row up by category code only and maps the first returned row, ignoring any
            // further matches. A failed query leaves dt null, so both a failure and no match
            // return null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from JProduct ");
            strSql.Append(" where ");
            strSql.Append("categoryCode=@categoryCode");
            List<SqlMetaData> meta = new List<SqlMetaData>()
            {
                new SqlMetaData("@categoryCode",DbType.String,true)
            };

            meta[0].ColValue = categoryCode;

            EntJProduct entity = new EntJProduct();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(meta));
            }
            catch
            {
            }
            // Each column is copied only when it is not DBNull, so a null column leaves that
            // property at whatever a new EntJProduct holds.
            if (dt != null && dt.Rows.Count > 0)
            {

                if (!Convert.IsDBNull(dt.Rows[0]["CategoryCode"]))
                {
                    entity.CategoryCode = Convert.ToString(dt.Rows[0]["CategoryCode"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ProductCode"]))
                {
                    entity.ProductCode = Convert.ToString(dt.Rows[0]["ProductCode"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ProductFullName"]))
                {
                    entity.ProductFullName = Convert.ToString(dt.Rows[0]["ProductFullName"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["UseType"]))
                {
                    entity.UseType = Convert.ToString(dt.Rows[0]["UseType"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["SupplierID"]))
                {
                    // SupplierID is read as Int64 and the two prices as Double. These conversions
                    // sit outside the try, so a value that cannot convert throws to the caller.
                    entity.SupplierID = Convert.ToInt64(dt.Rows[0]["SupplierID"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ParPrice"]))
                {
                    entity.ParPrice = Convert.ToDouble(dt.Rows[0]["ParPrice"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["PurchasePrice"]))
                {
                    entity.PurchasePrice = Convert.ToDouble(dt.Rows[0]["PurchasePrice"]);
                }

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
        public List<EntJProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // An intTop of zero or less drops the TOP clause and returns every matching row.
            // strWhere and strOrderBy are bare expressions, since the where and order by keywords
            // are added here. This differs from MyDelete and GetJProductPaged, where the caller
            // supplies where.
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from JProduct ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntJProduct> list = new List<EntJProduct>();
            // Exceptions from the query or the reader are not caught here and reach the caller;
            // the using block still disposes the reader.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntJProduct entity = new EntJProduct();

                    // Columns are read by position because of select *, so positions 0 to 6 must
                    // hold CategoryCode, ProductCode, ProductFullName, UseType, SupplierID,
                    // ParPrice and PurchasePrice in the table's own order. GetString, GetInt64 and
                    // GetDouble throw if a column holds another type.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.CategoryCode = dr.GetString(0);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.ProductCode = dr.GetString(1);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.ProductFullName = dr.GetString(2);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.UseType = dr.GetString(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.SupplierID = dr.GetInt64(4);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.ParPrice = dr.GetDouble(5);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.PurchasePrice = dr.GetDouble(6);
                    }

                    list.Add(entity);
                }
                dr.Close();
            }
            return list;
        }

        /// <summary>
        /// 返回分页数据以及总数
        /// </summary>
        /// <returns>返回分页数据</returns>
        public List<EntJProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {

            // Every argument goes to the pagination procedure as a parameter: table name, the
            // field list "*", sort field, page size, page index, order type and filter. How page,
            // orderby and strWhere are interpreted is left to that procedure.
            List<SqlMetaData> meta = new List<SqlMetaData>()
            {
                new SqlMetaData("@tblname",				"JProduct",							        System.Data.DbType.String,false),
                new SqlMetaData("@strGetFields",		"*",							        System.Data.DbType.String,false),
                new SqlMetaData("@fldName",				sortField,			        System.Data.DbType.String,false),
                new SqlMetaData("@PageSize",			pagesize,						        System.Data.DbType.Int32,false),
                new SqlMetaData("@PageIndex",			page,							        System.Data.DbType.Int32,false),
                new SqlMetaData("@OrderType",			orderby,						        System.Data.DbType.Int32,false),
                new SqlMetaData("@strWhere",			strWhere,			        System.Data.DbType.String,false)
            };

            List<EntJProduct> list = new List<EntJProduct>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(meta)))
            {
                // total is set before any reading so the out parameter has a value even when no
                // second result set arrives.
                total = 0;
                while (dr.Read())
                {
                    EntJProduct entity = new EntJProduct();

                    // Rows are mapped by position exactly as in GetList, so the procedure's first
                    // result set must return the columns in the same order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.CategoryCode = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.ProductCode = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.ProductFullName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.UseType = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.SupplierID = dr.GetInt64(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.ParPrice = dr.GetDouble(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.PurchasePrice = dr.GetDouble(6);
                    }
                    list.Add(entity);
                }
                //对应的下一个结果集
                if (dr.NextResult() && dr.Read())
                {
                    // The count is read as Int32 from the first column and widened into the long
                    // out parameter. If the second result set is missing or empty, total stays 0.
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return list;

        }

        /// <summary>
        /// 根据条件查询一条记录
        /// </summary>
        public EntJProduct GetEntityByFilter(string strFilter)
        {
            // strFilter is inserted after the where keyword as is, so it must be a complete
            // condition such as "ProductCode='A1'". Because top 1 has no order by here, which
            // matching row comes back is up to the server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from JProduct ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntJProduct entity = new EntJProduct();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // null comes back both when the query failed and, below, when nothing matched, so
            // callers cannot tell the two apart.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {

                if (!Convert.IsDBNull(dt.Rows[0]["CategoryCode"]))
                {
                    entity.CategoryCode = Convert.ToString(dt.Rows[0]["CategoryCode"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ProductCode"]))
                {
                    entity.ProductCode = Convert.ToString(dt.Rows[0]["ProductCode"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ProductFullName"]))
                {
                    entity.ProductFullName = Convert.ToString(dt.Rows[0]["ProductFullName"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["UseType"]))
                {
                    entity.UseType = Convert.ToString(dt.Rows[0]["UseType"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["SupplierID"]))
                {
                    entity.SupplierID = Convert.ToInt64(dt.Rows[0]["SupplierID"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["ParPrice"]))
                {
                    entity.ParPrice = Convert.ToDouble(dt.Rows[0]["ParPrice"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["PurchasePrice"]))
                {
                    entity.PurchasePrice = Convert.ToDouble(dt.Rows[0]["PurchasePrice"]);
                }

                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据表达式查询某个字段的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle is both the select expression and, upper-cased, the key that picks which
            // column to read back. With "parprice" the query selects that single column and the
            // PARPRICE branch returns its text. An expression such as "max(ParPrice)" matches no
            // branch and yields an empty string even though a row came back.
            string str = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from JProduct", strSingle));
            // Only an empty filter skips the where clause; any other value is appended as the
            // condition exactly as given.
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
                // The name comparison comes first so && short-circuits before the row is indexed.
                // The result table holds only the selected column, so looking up any other column
                // name would throw. An empty string also results from no row, a failed query or a
                // DBNull value.
                if (("CATEGORYCODE" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["CategoryCode"])))
                {
                    str = dt.Rows[0]["CategoryCode"].ToString();
                }
                if (("PRODUCTCODE" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["ProductCode"])))
                {
                    str = dt.Rows[0]["ProductCode"].ToString();
                }
                if (("PRODUCTFULLNAME" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["ProductFullName"])))
                {
                    str = dt.Rows[0]["ProductFullName"].ToString();
                }
                if (("USETYPE" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["UseType"])))
                {
                    str = dt.Rows[0]["UseType"].ToString();
                }
                if (("SUPPLIERID" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["SupplierID"])))
                {
                    str = dt.Rows[0]["SupplierID"].ToString();
                }
                if (("PARPRICE" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["ParPrice"])))
                {
                    str = dt.Rows[0]["ParPrice"].ToString();
                }
                if (("PURCHASEPRICE" == (strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["PurchasePrice"])))
                {
                    str = dt.Rows[0]["PurchasePrice"].ToString();
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// 根据表达式查询记录总数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Unlike the other single-row readers, this one rethrows query failures, so a bad
            // strFilter surfaces as an exception instead of a zero. A null or empty filter counts
            // every row.
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from JProduct ");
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
                throw;
            }
            // Count(*) without group by yields exactly one row, and its first cell is converted to
            // int; for example, a filter matching 42 rows returns 42.
            if (dt != null && dt.Rows[0] != null)
            {
                count = Convert.ToInt32(dt.Rows[0][0]);
            }
            return count;

        }

        #endregion  基本方法
        #region  扩展方法
        /// <summary>
        /// 增加一条数据.事务操作方式
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntJProduct entity)
        {
            // Builds the insert but does not run it: Key holds the SQL text and Value the
            // parameter array, for a caller that executes entries later. A null ChangeProperty
            // returns an entry whose Key and Value are both null, so callers should check Key
            // before use.
            System.Collections.DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> entityMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] parameter = null;
            if (entityMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(entityMetaData, "ADD", "JProduct", out parameter);
                // "--" begins a T-SQL line comment, so the GUID after it does not change what the
                // statement does if the key text is run. It also makes each key distinct even when
                // two entities produce identical statement text.
                de.Key = (strSql + "--" + Guid.NewGuid().ToString());
                de.Value = parameter;
            }

            return de;
        }
        /// <summary>
        /// 更新一条数据.事务操作方式
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntJProduct entity)
        {
            // Same packaging as TAdd with the EDIT verb, including the GUID-suffixed key and the
            // empty entry when ChangeProperty is null.
            System.Collections.DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> entityMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] parameter = null;
            if (entityMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(entityMetaData, "EDIT", "JProduct", out parameter);
                de.Key = (strSql + "--" + Guid.NewGuid().ToString());
                de.Value = parameter;
            }

            return de;
        }

        /// <summary>
        /// 删除一条数据.事务操作方式
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntJProduct entity)
        {
            // Same packaging as TAdd with the DEL verb. Nothing runs here, so no row count or
            // failure is seen until the caller executes the entry.
            System.Collections.DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> entityMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] parameter = null;
            if (entityMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(entityMetaData, "DEL", "JProduct", out parameter);
                de.Key = (strSql + "--" + Guid.NewGuid().ToString());
                de.Value = parameter;
            }

            return de;
        }
        #endregion  扩展方法
    }
}
