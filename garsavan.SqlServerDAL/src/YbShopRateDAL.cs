/*
 * Reads and writes rows of the YbShopRate table by building SQL text that DbHelper runs. Add,
 * Update and Delete pass the entity's ChangeProperty metadata list to SqlBuilder.BuilderSQL with
 * an operation keyword, then run the SQL and parameters it returns. The T-prefixed variants build
 * the same pair but return it without running it. Reads either bind an id parameter or put
 * caller-supplied sort, where and filter text straight into the statement, then copy the columns
 * Id, Ip, Created, UrlReferrer and Taobao onto a new EntYbShopRate. The class holds no fields, so
 * calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.IDAL;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 表数据层实现
    /// </summary>
    public class YbShopRateDAL : IYbShopRateDAL
    {

        #region 其它公共方法

        /// <summary>
        /// 数据集
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Runs the given SQL text unchanged and binds no parameters.
            return DbHelper.GetDataSet(sql);
        }
        /// <summary>
        /// 分页获取数据
        /// <param name="startIndex">开始记录索引</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="sortExpress">排序表达式</param>
        /// <param name="strWhere">过滤条件表达式</param>
        /// <returns>返回数据集</returns>
        /// </summary>
        public DataSet GetShopRatePaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // Numbers rows with row_number in the caller's sort order inside a derived table, so
            // the outer filter can pick a window of rows. Only orderId, Ip, Created and
            // UrlReferrer are selected, so the result has no Id or Taobao column. sortExpress is
            // inserted verbatim and must be a valid order-by list.
            string strSql = @" select * from 
                        (
                         select row_number() over(order by " + sortExpress + @") as orderId,Ip,Created,UrlReferrer
                         from 
                         YbShopRate ";
            // strWhere goes directly after the table name and no keyword is added here, so the
            // caller must include "where" itself.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            // Both {0} placeholders take startIndex and {1} takes pageSize. For example,
            // startIndex 20 and pageSize 10 keep orderId 21 through 30, so startIndex is the
            // number of rows skipped.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";

            // sortExpress and strWhere are joined into the text before this Format call, so they
            // must not contain braces, which Format would read as placeholders.
            strSql = string.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }
        #endregion

        #region 数据定制方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(Int64 id)
        {
            // Counts rows whose id equals the bound @id parameter and returns DbHelper.Exists'
            // result for that query unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbShopRate");
            strSql.Append(" where ");
            strSql.Append(@"id=@id");
            List<SqlMetaData> listSqlKeys = new List<SqlMetaData>() {
                        new SqlMetaData("@id", DbType.String,true)
                };
            // The value is set after construction because this SqlMetaData constructor takes no
            // value, unlike the four-argument form used in GetListBySP.
            listSqlKeys[0].ColValue = id;

            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(listSqlKeys));
            return result;
        }

        #endregion


        #region --(统一化数据库操作方法)--

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">待添加实体</param>
        /// <returns>是否成功执行</returns>
        public bool Add(EntYbShopRate entity)
        {
            bool result = false;
            string sqlText = string.Empty;

            // ChangeProperty supplies the column metadata for the statement. When it is null,
            // nothing is sent to the database and false is returned.
            List<SqlMetaData> listMeta = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (listMeta != null)
            {
                // "ADD" chooses the statement kind, and BuilderSQL returns the SQL text and fills
                // parameters through out. This call is outside the try, so an exception from it
                // reaches the caller instead of becoming false.
                sqlText = SqlBuilder.BuilderSQL(listMeta, "ADD", "YbShopRate", out parameters);
                try
                {
                    // Success means at least one affected row. An exception from the command is
                    // caught and also gives false, so the caller cannot tell a failure from zero
                    // rows.
                    int effectLines = DbHelper.ExecuteCommand(sqlText, parameters);
                    if (effectLines > 0)
                        result = true;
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
        /// 修改一条数据
        /// </summary>
        /// <param name="entity">待修改实体</param>
        /// <returns>是否成功执行</returns>
        public bool Update(EntYbShopRate entity)
        {
            bool result = false;
            string sqlText = string.Empty;

            List<SqlMetaData> listMeta = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (listMeta != null)
            {
                // Same flow as Add, but with "EDIT". An update that touches zero rows returns
                // false, just like an exception.
                sqlText = SqlBuilder.BuilderSQL(listMeta, "EDIT", "YbShopRate", out parameters);
                try
                {
                    int effectLines = DbHelper.ExecuteCommand(sqlText.ToString(), parameters);
                    if (effectLines > 0)
                        result = true;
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
        /// <param name="entity">待删除实体</param>
        /// <returns>是否成功执行</returns>
        public bool Delete(EntYbShopRate entity)
        {
            bool result = false;
            string sqlText = string.Empty;

            List<SqlMetaData> listMeta = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (listMeta != null)
            {
                // Same flow as Add, but with "DEL". The rows removed depend on the SQL that
                // BuilderSQL makes from ChangeProperty.
                sqlText = SqlBuilder.BuilderSQL(listMeta, "DEL", "YbShopRate", out parameters);
                try
                {
                    int effectLines = DbHelper.ExecuteCommand(sqlText.ToString(), parameters);
                    if (effectLines > 0)
                        result = true;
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
        /// 按主键得到一个实体
        /// </summary>
        /// <returns>主键匹配的实体</returns>
        public EntYbShopRate GetEntity(Int64 id)
        {
            // Looks up one row by key with @id bound as a parameter, so the id value never enters
            // the SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbShopRate ");
            strSql.Append(" where ");
            strSql.Append(@"id=@id");
            List<SqlMetaData> listSqlKeys = new List<SqlMetaData>() 
            {new SqlMetaData("@id", DbType.String,true)
            };

            listSqlKeys[0].ColValue = id;
            EntYbShopRate entity = new EntYbShopRate();

            DataTable dataTable = null;
            // A query exception is swallowed and leaves dataTable null, so the method returns
            // null, the same as when no row matches.
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(listSqlKeys));
            }
            catch
            {
            }
            // Only the first row is read. Each column is checked for DBNull, so null values leave
            // the entity's defaults in place.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dataTable.Rows[0]["Id"]))
                    entity.Id = Convert.ToInt64(dataTable.Rows[0]["Id"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["Ip"]))
                    entity.Ip = Convert.ToString(dataTable.Rows[0]["Ip"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["Created"]))
                    entity.Created = Convert.ToString(dataTable.Rows[0]["Created"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["UrlReferrer"]))
                    entity.UrlReferrer = Convert.ToString(dataTable.Rows[0]["UrlReferrer"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["Taobao"]))
                    entity.Taobao = Convert.ToString(dataTable.Rows[0]["Taobao"]);
                // The table is disposed only on this path; when no row is found, the method
                // returns null without disposing it.
                dataTable.Dispose();
                return entity;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个实体列表
        /// </summary>
        public List<EntYbShopRate> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop adds a top clause, for example intTop 5 gives "select top 5 * ".
            // Zero or a negative value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbShopRate ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Unlike GetShopRatePaged, the where keyword is added here, so strWhere holds only
                // the condition. A null or empty value skips it.
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbShopRate> listOrg = new List<EntYbShopRate>();
            // Columns are read by ordinal from select *, so the mapping relies on the table's
            // column order being Id, Ip, Created, UrlReferrer, Taobao. GetInt64 and GetString
            // expect exactly those column types. Exceptions from this query are not caught.
            using (DbDataReader dataReader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    EntYbShopRate entity = new EntYbShopRate();
                    if (!Convert.IsDBNull(dataReader.GetValue(0)))
                        entity.Id = dataReader.GetInt64(0);
                    if (!Convert.IsDBNull(dataReader.GetValue(1)))
                        entity.Ip = dataReader.GetString(1);
                    if (!Convert.IsDBNull(dataReader.GetValue(2)))
                        entity.Created = dataReader.GetString(2);
                    if (!Convert.IsDBNull(dataReader.GetValue(3)))
                        entity.UrlReferrer = dataReader.GetString(3);
                    if (!Convert.IsDBNull(dataReader.GetValue(4)))
                        entity.Taobao = dataReader.GetString(4);
                    listOrg.Add(entity);
                }
                dataReader.Close();
            }
            return listOrg;

        }


        /// <summary>
        /// Calls the stored procedure "pagination" with the table name, field list "*", sort field,
        /// page size, page index, order type and filter, then maps the first result set the same
        /// way GetList does.
        /// </summary>
        public List<EntYbShopRate> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> listpara = new List<SqlMetaData>();
            SqlMetaData para = new SqlMetaData("@tblname", "YbShopRate", DbType.String, false);
            listpara.Add(para);
            para = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            listpara.Add(para);
            para = new SqlMetaData("@fldName", sortField, DbType.String, false);
            listpara.Add(para);
            para = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            listpara.Add(para);
            para = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            listpara.Add(para);
            para = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            listpara.Add(para);
            para = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            listpara.Add(para);

            List<EntYbShopRate> listOrg = new List<EntYbShopRate>();
            using (DbDataReader dataReader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(listpara)))
            {
                // total starts at zero, so it stays zero when the procedure returns no second
                // result set or that set has no row.
                total = 0;
                while (dataReader.Read())
                {
                    EntYbShopRate entity = new EntYbShopRate();
                    if (!Convert.IsDBNull(dataReader.GetValue(0)))
                        entity.Id = dataReader.GetInt64(0);
                    if (!Convert.IsDBNull(dataReader.GetValue(1)))
                        entity.Ip = dataReader.GetString(1);
                    if (!Convert.IsDBNull(dataReader.GetValue(2)))
                        entity.Created = dataReader.GetString(2);
                    if (!Convert.IsDBNull(dataReader.GetValue(3)))
                        entity.UrlReferrer = dataReader.GetString(3);
                    if (!Convert.IsDBNull(dataReader.GetValue(4)))
                        entity.Taobao = dataReader.GetString(4);
                    listOrg.Add(entity);
                }
                // The total comes from the first column of the first row of the second result set.
                // It is read as Int32 and widened to long.
                if (dataReader.NextResult())
                    if (dataReader.Read())
                        total = dataReader.GetInt32(0);
                dataReader.Close();
            }
            return listOrg;
        }
        public EntYbShopRate GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // Takes only the first matching row. strFilter is placed after "where" and must be a
            // complete condition. An empty filter gives invalid SQL, which the catch below turns
            // into a null return.
            strSql.Append("select top 1 * from YbShopRate ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntYbShopRate entity = new EntYbShopRate();
            DataTable dataTable = null;
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // The result is null both when the query failed and when no row matched. Otherwise,
            // only columns that are not DBNull are copied onto the entity.
            if (dataTable == null)
            {
                return null;
            }
            else if (dataTable.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dataTable.Rows[0]["Id"]))
                    entity.Id = Convert.ToInt64(dataTable.Rows[0]["Id"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["Ip"]))
                    entity.Ip = Convert.ToString(dataTable.Rows[0]["Ip"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["Created"]))
                    entity.Created = Convert.ToString(dataTable.Rows[0]["Created"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["UrlReferrer"]))
                    entity.UrlReferrer = Convert.ToString(dataTable.Rows[0]["UrlReferrer"]);
                if (!Convert.IsDBNull(dataTable.Rows[0]["Taobao"]))
                    entity.Taobao = Convert.ToString(dataTable.Rows[0]["Taobao"]);
                return entity;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 获取指定值
        /// </summary>
        /// <returns>结果字符</returns>
        public String GetSingleValue(string strSingle, string strFilter)
        {
            String result = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is inserted into the select list as a column name, and top 1 means only
            // one row's value is fetched.
            strSql.Append(string.Format("select top 1 {0} from YbShopRate", strSingle));
            // An empty strFilter omits the where clause, so the value comes from whichever row the
            // database returns first.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dataTable = null;
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // A value is copied only when strSingle matches one of the five column names,
                // ignoring case through ToUpper. For example, "ip" becomes "IP" and reads the Ip
                // column. Any other text, a DBNull value or a failed query returns an empty
                // string.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Id"]))
                    result = dataTable.Rows[0]["Id"].ToString();
                if ("IP" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Ip"]))
                    result = dataTable.Rows[0]["Ip"].ToString();
                if ("CREATED" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Created"]))
                    result = dataTable.Rows[0]["Created"].ToString();
                if ("URLREFERRER" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["UrlReferrer"]))
                    result = dataTable.Rows[0]["UrlReferrer"].ToString();
                if ("TAOBAO" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Taobao"]))
                    result = dataTable.Rows[0]["Taobao"].ToString();
            }
            return result.ToString();
        }


        /// <summary>
        /// 计算记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbShopRate ");
            // A null or empty filter counts every row in the table. Otherwise the filter text is
            // appended after "where" unchanged.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dataTable = null;
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // Count(*) returns one row with one cell, which becomes the result. A query exception
            // leaves dataTable null, so 0 is returned.
            if (dataTable != null && dataTable.Rows[0]!=null)
            {
                result=Convert.ToInt32(dataTable.Rows[0][0]);
            }
            return result;
        }
        #endregion

        #region --(事务方法)--

        /// <summary>
        /// 增加一条事务型数据
        /// </summary>
        /// <param name="entity">待添加实体</param>
        /// <returns>SqlText和DbParameter组合体</returns>
        public System.Collections.DictionaryEntry TAdd(EntYbShopRate entity)
        {
            // Builds the same insert as Add but does not run it. The pair is returned as a
            // DictionaryEntry with the SQL in Key and the parameter array in Value.
            System.Collections.DictionaryEntry tempDic = new System.Collections.DictionaryEntry();
            string sqlText = string.Empty;

            List<SqlMetaData> listMeta = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (listMeta != null)
            {
                sqlText = SqlBuilder.BuilderSQL(listMeta, "ADD", "YbShopRate", out parameters);
                // The "--" starts an SQL line comment, so the appended GUID does not change the
                // statement if the key text is run. The GUID gives two identical statements
                // different keys.
                tempDic.Key = sqlText + "--" + Guid.NewGuid().ToString();
                tempDic.Value = parameters;
            }
            // When ChangeProperty is null, the default entry is returned, with a null Key and a
            // null Value.
            return tempDic;
        }
        /// <summary>
        /// 修改一条事务型数据
        /// </summary>
        /// <param name="entity">待修改实体</param>
        /// <returns>SqlText和DbParameter组合体</returns>
        public System.Collections.DictionaryEntry TUpdate(EntYbShopRate entity)
        {
            System.Collections.DictionaryEntry tempDic = new System.Collections.DictionaryEntry();
            string sqlText = string.Empty;
            List<SqlMetaData> listMeta = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (listMeta != null)
            {
                // Same as TAdd but uses "EDIT". The key also gets a comment and GUID suffix, and a
                // null ChangeProperty gives an empty entry.
                sqlText = SqlBuilder.BuilderSQL(listMeta, "EDIT", "YbShopRate", out parameters);
                tempDic.Key = sqlText + "--" + Guid.NewGuid().ToString();
                tempDic.Value = parameters;
            }
            return tempDic;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">待删除实体</param>
        /// <returns>SqlText和DbParameter组合体</returns>
        public System.Collections.DictionaryEntry TDelete(EntYbShopRate entity)
        {
            System.Collections.DictionaryEntry tempDic = new System.Collections.DictionaryEntry();

            string sqlText = string.Empty;
            List<SqlMetaData> listMeta = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (listMeta != null)
            {
                // Same as TAdd but uses "DEL". The caller gets the delete statement and its
                // parameters without anything being run.
                sqlText = SqlBuilder.BuilderSQL(listMeta, "DEL", "YbShopRate", out parameters);
                tempDic.Key = sqlText + "--" + Guid.NewGuid().ToString();
                tempDic.Value = parameters;
            }
            return tempDic;
        }

        #endregion

    }
}
