/*
 * Reads and writes rows of the GarsaVan table, mapping each row to an EntGarsaVan entity and back.
 * Writes take the entity's ChangeProperty list, pass it to SqlBuilder.BuilderSQL with a mode
 * string ("ADD", "EDIT" or "DEL"), and get back both the SQL text and its parameters. Add, Update
 * and Delete run that statement at once and reduce the outcome to a bool, while TAdd, TUpdate and
 * TDelete only package the statement and parameters as a DictionaryEntry for the caller to run
 * later. Exists and GetEntity bind the id as a parameter. The other queries place caller-supplied
 * filter, order or field text directly into the statement, and GetListBySP delegates paging to the
 * "pagination" stored procedure. Methods that use a reader map columns by ordinal 0 to 12, and
 * those that use a DataTable map them by name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using garsavan.IDAL; 
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// GarsaVanDAL 的摘要说明
	/// </summary>
	public class GarsaVanDAL:IGarsaVanDAL
	{
        #region 一般数据操作

        #region 根据查询语句获取数据集


        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string sql)
        {
            // Forwards the statement text unchanged to DbHelper.GetDataSet, with no parameters.
            return DbHelper.GetDataSet(sql);
        }

       
        #endregion

        #region 根据主键判断资料是否存在
        /// <summary>
        /// 判断主表资料是否存在指定主键的记录
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>true／false</returns>
        public bool Exists(long id)
        {
            // Counts the rows that match the primary key, with the id bound through the @id
            // parameter rather than written into the SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from GarsaVan");
            strSql.Append(" where ");
            strSql.Append("id=@id"); 
            // The metadata list holds a single entry describing @id, and its value is assigned on
            // the next line, after the entry is constructed.
            List<SqlMetaData> lstSmd = new List<SqlMetaData>() { new SqlMetaData("@id", System.Data.DbType.String, true) }; ;
            lstSmd[0].ColValue = id; 
            // DbHelper.CreateParameter turns the metadata list into DbParameter objects, and the
            // method returns whatever DbHelper.Exists reports for this count query.
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(lstSmd));
            DbHelper db = new DbHelper();
            db.Dispose();
            return result;
        }
        #endregion

        #region 新增、更新、删除

        #region  新增方法操作

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">数据实体</param>
        /// <returns>true/false</returns>
        public bool Add(EntGarsaVan entity)
        {
            // result starts false and becomes true only when the executed command reports at least
            // one affected row.
            bool result = false;
            string sql = string.Empty;
            // ChangeProperty supplies the columns and values to write. If the list is null,
            // nothing is built and the method returns false without reaching the database.
            List<SqlMetaData> lstSmd = entity.ChangeProperty;
            DbParameter[] dps = null;
            if (lstSmd != null)
            {
                // BuilderSQL builds the statement for mode "ADD" against table GarsaVan and hands
                // back the matching parameters through dps, so the SQL text and the parameter
                // array stay paired.
                sql = SqlBuilder.BuilderSQL(lstSmd, "ADD", "GarsaVan", out dps);
                try
                {
                    // A return value above zero counts as success: 1 affected row gives true, and
                    // 0 gives false.
                    int iResult = DbHelper.ExecuteCommand(sql, dps);
                    if (iResult > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    // Any exception during execution is caught and reported as false, so a caller
                    // sees a database error and zero affected rows as the same result.
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region  更新方法操作

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="entity">参数实体</param>
        /// <returns>true/false</returns>
        public bool Update(EntGarsaVan entity)
        {
            // Follows the same flow as Add, except that the statement is built in mode "EDIT".
            bool result = false;
            string sql = string.Empty;
            List<SqlMetaData> lstSmd = entity.ChangeProperty;
            DbParameter[] dps = null;
            if (lstSmd != null)
            {
                // Which row the "EDIT" statement targets depends on the metadata in
                // ChangeProperty, as turned into SQL by BuilderSQL.
                sql = SqlBuilder.BuilderSQL(lstSmd, "EDIT", "GarsaVan", out dps);
                try
                {
                    // sql is already a string, so ToString returns the same text. Success again
                    // means more than zero affected rows.
                    int iResult = DbHelper.ExecuteCommand(sql.ToString(), dps);
                    if (iResult > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    // Exceptions are swallowed here too, and the method returns false instead of
                    // propagating them.
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region  删除方法操作

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entity">参数实体</param>
        /// <returns>true/false</returns>
        public bool Delete(EntGarsaVan entity)
        {
            // Follows the same flow as Add, in mode "DEL". An entity whose ChangeProperty is null
            // cannot be deleted through this method, because that case returns false before any
            // SQL is built.
            bool result = false;
            string sql = string.Empty;
            List<SqlMetaData> lstSmd = entity.ChangeProperty;
            DbParameter[] dps = null;
            if (lstSmd != null)
            {
                sql = SqlBuilder.BuilderSQL(lstSmd, "DEL", "GarsaVan", out dps);
                try
                {
                    // The delete succeeds only if at least one row is removed, so deleting a row
                    // that is already gone returns false.
                    int iResult = DbHelper.ExecuteCommand(sql.ToString(), dps);
                    if (iResult > 0)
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
        #endregion
        #endregion

        #region  查询方法操作

        #region  查询一个实体
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntGarsaVan GetEntity(long id)
        {
            // Selects the whole row for one primary key, with the id bound as the @id parameter in
            // the same way as Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from GarsaVan ");
            strSql.Append(" where ");
            strSql.Append("id=@id"); 
			List<SqlMetaData> lstSmd = new List<SqlMetaData>(){ new SqlMetaData("@id", System.Data.DbType.String,true)};
            lstSmd[0].ColValue = id;
            // The entity is created up front but is returned only when a row is found. Otherwise
            // the method returns null.
            EntGarsaVan entityGarsaVan = new EntGarsaVan();
            DataTable dt = null;
            // If the query throws, the catch leaves dt null, and the method returns null just as
            // it does when no row matches.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstSmd));
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose(); ;
            }
            // Only the first row of the result is mapped into the entity.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each column is checked for DBNull before conversion. A NULL column leaves the
                // matching property at whatever value the new EntGarsaVan already holds.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    // Columns are read by name and converted with Convert, so this mapping does
                    // not depend on the table's column order, unlike the reader-based GetList.
                    entityGarsaVan.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Mobile"]))
                {
                    entityGarsaVan.Mobile = Convert.ToString(dt.Rows[0]["Mobile"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    entityGarsaVan.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CzDate"]))
                {
                    entityGarsaVan.CzDate = Convert.ToDateTime(dt.Rows[0]["CzDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["RealDate"]))
                {
                    entityGarsaVan.RealDate = Convert.ToDateTime(dt.Rows[0]["RealDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Channel"]))
                {
                    entityGarsaVan.Channel = Convert.ToInt32(dt.Rows[0]["Channel"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    entityGarsaVan.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OutMoney"]))
                {
                    entityGarsaVan.OutMoney = Convert.ToDouble(dt.Rows[0]["OutMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CzType"]))
                {
                    entityGarsaVan.CzType = Convert.ToInt32(dt.Rows[0]["CzType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entityGarsaVan.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                {
                    entityGarsaVan.Status = Convert.ToInt32(dt.Rows[0]["Status"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyMoney"]))
                {
                    entityGarsaVan.BuyMoney = Convert.ToDouble(dt.Rows[0]["BuyMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TelType"]))
                {
                    entityGarsaVan.TelType = Convert.ToInt32(dt.Rows[0]["TelType"]);
                }
				// The DataTable is disposed on the found path once every column has been copied
				// into the entity.
				dt.Dispose();
                return entityGarsaVan;
            }
            else
            {
                // Null stands for either "no such id" or "query failed"; the caller cannot tell
                // which.
                return null;
            }
        }
        #endregion

        #region  查询实体列表

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="intTop">前N条记录</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrderBy">排序条件</param>
        public List<EntGarsaVan> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // With intTop = 5, strWhere = "Flag=0" and strOrderBy = "Id desc", the builder
            // produces "select top 5 *  from GarsaVan  where Flag=0 order by Id desc".
            StringBuilder strSql = new StringBuilder();
            // Only a positive intTop adds TOP n, so 0 or a negative value returns every matching
            // row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from GarsaVan ");
            // The where text and, below, the order text are appended exactly as passed in. Null or
            // empty strings simply drop that clause.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntGarsaVan> lst = new List<EntGarsaVan>();
            // The using block disposes the reader even if mapping throws. There is no catch, so
            // query and cast errors reach the caller, unlike GetEntity.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntGarsaVan entityGarsaVan = new EntGarsaVan();
                    // Ordinals 0 to 12 must line up with the table's column order from select *,
                    // because Id is read at 0, Mobile at 1 and so on up to TelType at 12. The
                    // typed getters such as GetInt64 do not convert values, so each stored type
                    // must match the getter used.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entityGarsaVan.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entityGarsaVan.Mobile = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entityGarsaVan.Money = dr.GetDouble(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entityGarsaVan.CzDate = dr.GetDateTime(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entityGarsaVan.RealDate = dr.GetDateTime(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entityGarsaVan.Channel = dr.GetInt32(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entityGarsaVan.Flag = dr.GetInt32(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entityGarsaVan.OutMoney = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entityGarsaVan.CzType = dr.GetInt32(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entityGarsaVan.UserName = dr.GetString(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entityGarsaVan.Status = dr.GetInt32(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entityGarsaVan.BuyMoney = dr.GetDouble(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entityGarsaVan.TelType = dr.GetInt32(12);
                    }
                    // Every row read becomes a new entity. An empty result gives an empty list,
                    // not null.
                    lst.Add(entityGarsaVan);
                }
                dr.Close();
                DbHelper db = new DbHelper();
                db.Dispose();

            }
            return lst;
        }
        #endregion
        #region  查询分页数据列表
        /// <summary>
        /// 获得查询分页数据列表
        /// </summary>
        public List<EntGarsaVan> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            //设置输入参数
            List<SqlMetaData> lstSmd = new List<SqlMetaData>();
            // The seven parameters are the inputs of the "pagination" procedure: table name, field
            // list "*", sort field, page size, page index, order type and filter.
            SqlMetaData metaData = new SqlMetaData("@tblname", "GarsaVan", System.Data.DbType.String, false);
            lstSmd.Add(metaData);
            metaData = new SqlMetaData("@strGetFields", "*", System.Data.DbType.String, false);
            lstSmd.Add(metaData);
            metaData = new SqlMetaData("@fldName", sortField, System.Data.DbType.String, false);
            lstSmd.Add(metaData);
            metaData = new SqlMetaData("@PageSize", pagesize, System.Data.DbType.Int32, false);
            lstSmd.Add(metaData);
            metaData = new SqlMetaData("@PageIndex", page, System.Data.DbType.Int32, false);
            lstSmd.Add(metaData);
            metaData = new SqlMetaData("@OrderType", orderby, System.Data.DbType.Int32, false);
            lstSmd.Add(metaData);
            metaData = new SqlMetaData("@strWhere", strWhere, System.Data.DbType.String, false);
            lstSmd.Add(metaData);
            List<EntGarsaVan> lst = new List<EntGarsaVan>();
            // CommandType.StoredProcedure makes DbHelper run "pagination" by name, with the
            // parameter list built above.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lstSmd)))
            {
                // total is set to 0 before any read, so the out parameter has a value even when
                // the procedure returns no count result set.
                total = 0;
                while (dr.Read())
                {
                    EntGarsaVan entityGarsaVan = new EntGarsaVan();
                    // The first result set is mapped with the same ordinals as GetList. Because
                    // @strGetFields is "*", the procedure's columns must arrive in table order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entityGarsaVan.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entityGarsaVan.Mobile = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entityGarsaVan.Money = dr.GetDouble(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entityGarsaVan.CzDate = dr.GetDateTime(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entityGarsaVan.RealDate = dr.GetDateTime(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entityGarsaVan.Channel = dr.GetInt32(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entityGarsaVan.Flag = dr.GetInt32(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entityGarsaVan.OutMoney = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entityGarsaVan.CzType = dr.GetInt32(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entityGarsaVan.UserName = dr.GetString(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entityGarsaVan.Status = dr.GetInt32(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entityGarsaVan.BuyMoney = dr.GetDouble(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entityGarsaVan.TelType = dr.GetInt32(12);
                    }
                    lst.Add(entityGarsaVan);
                }
                // NextResult moves to the second result set, whose first cell is read as the
                // total. If that set holds 57, total becomes 57, and if it is missing or empty,
                // total stays 0.
                if (dr.NextResult())
                {
                    if (dr.Read())
                    {
                        // GetInt32 requires the count column to be a 32-bit integer, and the value
                        // is then widened into the long total.
                        total = dr.GetInt32(0);
                    }
                }
                dr.Close();
                DbHelper db = new DbHelper();
                db.Dispose();

            }
            return lst;
        }
        #endregion

        #endregion

        #region 使用filter过滤条件查询资料实体

        #region 得到一个实体对象

        /// <summary>
        /// 根据过滤表达式，得到数据实体
        /// </summary>
        /// <param name="strFilter">过滤表达式</param>
        /// <returns></returns>
        public EntGarsaVan GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // TOP 1 with no order by means that, when several rows match, the database decides
            // which one is returned.
            strSql.Append("select top 1 * from GarsaVan ");
            strSql.Append(" where ");
            // The filter text is placed right after "where" as given, so the caller must pass a
            // complete condition such as "Mobile='x'".
            strSql.Append(string.Format("{0}", strFilter));
            EntGarsaVan entityGarsaVan = new EntGarsaVan();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose(); ;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns are mapped by name with Convert, in the same way as GetEntity, and only
                // the first row is used.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    entityGarsaVan.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Mobile"]))
                {
                    entityGarsaVan.Mobile = Convert.ToString(dt.Rows[0]["Mobile"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    entityGarsaVan.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CzDate"]))
                {
                    entityGarsaVan.CzDate = Convert.ToDateTime(dt.Rows[0]["CzDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["RealDate"]))
                {
                    entityGarsaVan.RealDate = Convert.ToDateTime(dt.Rows[0]["RealDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Channel"]))
                {
                    entityGarsaVan.Channel = Convert.ToInt32(dt.Rows[0]["Channel"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    entityGarsaVan.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OutMoney"]))
                {
                    entityGarsaVan.OutMoney = Convert.ToDouble(dt.Rows[0]["OutMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CzType"]))
                {
                    entityGarsaVan.CzType = Convert.ToInt32(dt.Rows[0]["CzType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entityGarsaVan.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                {
                    entityGarsaVan.Status = Convert.ToInt32(dt.Rows[0]["Status"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyMoney"]))
                {
                    entityGarsaVan.BuyMoney = Convert.ToDouble(dt.Rows[0]["BuyMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TelType"]))
                {
                    entityGarsaVan.TelType = Convert.ToInt32(dt.Rows[0]["TelType"]);
                }
                return entityGarsaVan;
            }
            else
            {
                // Null covers both "no match" and a query that threw, because the catch above
                // leaves dt null.
                return null;
            }
        }
        #endregion

        #region 得到一行单一的值

        /// <summary>
        /// 根据过滤表达式，得到单一返回值
        /// </summary>
        /// <param name="strSingle">字段,多个字段用','分开</param>
        /// <param name="strFilter">过滤表达式</param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strValue = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // strSingle goes into the select list. For example, strSingle = "Mobile" with
            // strFilter = "Id=3" gives "select top 1 Mobile from GarsaVan where Id=3".
            strSql.Append(string.Format("select top 1 {0} from GarsaVan", strSingle));
            // Only the exact empty string skips the where clause. This check does not treat null
            // as empty, unlike the IsNullOrEmpty check in GetRecordCount.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose(); ;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle is upper-cased and compared against each column name, so "mobile"
                // matches MOBILE. A value only comes back when strSingle is exactly one column
                // name: "Id,Mobile" matches no branch and yields an empty string, even though the
                // query ran.
                if ("ID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    {
                        // The value is turned into text with ToString, so numbers and dates come
                        // back in the formatting of the current culture.
                        strValue = dt.Rows[0]["Id"].ToString();
                    }
                }
                if ("MOBILE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Mobile"]))
                    {
                        strValue = dt.Rows[0]["Mobile"].ToString();
                    }
                }
                if ("MONEY" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                    {
                        strValue = dt.Rows[0]["Money"].ToString();
                    }
                }
                if ("CZDATE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["CzDate"]))
                    {
                        strValue = dt.Rows[0]["CzDate"].ToString();
                    }
                }
                if ("REALDATE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["RealDate"]))
                    {
                        strValue = dt.Rows[0]["RealDate"].ToString();
                    }
                }
                if ("CHANNEL" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Channel"]))
                    {
                        strValue = dt.Rows[0]["Channel"].ToString();
                    }
                }
                if ("FLAG" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    {
                        strValue = dt.Rows[0]["Flag"].ToString();
                    }
                }
                if ("OUTMONEY" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["OutMoney"]))
                    {
                        strValue = dt.Rows[0]["OutMoney"].ToString();
                    }
                }
                if ("CZTYPE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["CzType"]))
                    {
                        strValue = dt.Rows[0]["CzType"].ToString();
                    }
                }
                if ("USERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    {
                        strValue = dt.Rows[0]["UserName"].ToString();
                    }
                }
                if ("STATUS" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                    {
                        strValue = dt.Rows[0]["Status"].ToString();
                    }
                }
                if ("BUYMONEY" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["BuyMoney"]))
                    {
                        strValue = dt.Rows[0]["BuyMoney"].ToString();
                    }
                }
                if ("TELTYPE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["TelType"]))
                    {
                        strValue = dt.Rows[0]["TelType"].ToString();
                    }
                }
            }
            // The result is an empty string when no row matched, the column was NULL, the query
            // failed, or the field name matched no branch.
            return strValue.ToString();
        }

        #endregion

        #endregion

        #region 得到记录总数

        /// <summary>
        /// 根据过滤表达式，得到记录总数
        /// </summary>
        /// <param name="strFilter">过滤表达式</param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            int value = 0;
            StringBuilder strSql = new StringBuilder();
            // Counts rows with an optional where clause. A null or empty filter counts the whole
            // table.
            strSql.Append("select Count(*) from GarsaVan ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose(); ;
                // Unlike the other read methods, this catch rethrows, so query errors reach the
                // caller instead of turning into a count of 0.
                throw;
            }
            if (dt != null && dt.Rows[0] != null)
            {
                // The count is the single cell at row 0, column 0, converted with Convert.ToInt32.
                value = Convert.ToInt32(dt.Rows[0][0]);
            }
            return value;
        }

        #endregion

        #region 事务的增加、修改、删除操作

        #region  增加

        /// <summary>
        /// 封装带返回真实SQL语句的增加命令
        /// </summary>
        /// <param name="entity">数据实体</param>
        /// <returns>真实的SQL语句</returns>
        public DictionaryEntry TAdd(EntGarsaVan entity)
        {
            // When ChangeProperty is null, the default DictionaryEntry comes back with a null Key
            // and null Value, which tells the caller that no statement was built.
            DictionaryEntry sqlValue = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> lstSmd = entity.ChangeProperty;
            DbParameter[] dps = null;
            if (lstSmd != null)
            {
                // Builds the same "ADD" statement and parameters as Add, but does not run them.
                sql = SqlBuilder.BuilderSQL(lstSmd, "ADD", "GarsaVan", out dps);
                // Appending "--" and a new GUID adds a T-SQL line comment that the server ignores.
                // Two identical statements still get different Key strings, so they can be kept as
                // separate entries of a keyed collection.
                sqlValue.Key = sql + "--" + Guid.NewGuid().ToString();
                // Value carries the DbParameter array that belongs to the SQL in Key, and the
                // caller must keep the two together when executing.
                sqlValue.Value = dps;
            }
            return sqlValue;
        }

        #endregion

        #region  修改

        /// <summary>
        /// 封装带返回真实SQL语句的更新命令
        /// </summary>
        /// <param name="entity">数据实体</param>
        /// <returns>真实的SQL语句</returns>
        public DictionaryEntry TUpdate(EntGarsaVan entity)
        {
            // Packages the "EDIT" statement in the same way as TAdd: the SQL plus a GUID comment
            // as Key and the parameters as Value, or an empty entry when ChangeProperty is null.
            DictionaryEntry sqlValue = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> lstSmd = entity.ChangeProperty;
            DbParameter[] dps = null;
            if (lstSmd != null)
            {
                sql = SqlBuilder.BuilderSQL(lstSmd, "EDIT", "GarsaVan", out dps);
                // The GUID suffix keeps repeated updates of the same row distinct when they are
                // collected as keys.
                sqlValue.Key = sql + "--" + Guid.NewGuid().ToString();
                sqlValue.Value = dps;
            }
            return sqlValue;
        }

        #endregion

        #region  删除

        /// <summary>
        /// 封装带返回真实SQL语句的删除命令
        /// </summary>
        /// <param name="entity">数据实体(将删除的数据)</param>
        /// <returns>真实的SQL语句</returns>
        public DictionaryEntry TDelete(EntGarsaVan entity)
        {
            // Packages the "DEL" statement in the same way as TAdd, and nothing is executed here.
            DictionaryEntry sqlValue = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> lstSmd = entity.ChangeProperty;
            DbParameter[] dps = null;
            if (lstSmd != null)
            {
                sql = SqlBuilder.BuilderSQL(lstSmd, "DEL", "GarsaVan", out dps);
                // Each call produces a new GUID, so calling TDelete twice on the same entity gives
                // two different keys for the same SQL and parameters.
                sqlValue.Key = sql + "--" + Guid.NewGuid().ToString();
                sqlValue.Value = dps;
            }
            return sqlValue;
        }

        #endregion

        #endregion


        #endregion
    }
}
