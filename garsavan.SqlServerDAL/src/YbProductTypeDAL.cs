/*
 * Maps rows of the YbProductType table (TypeId, TypeName, Memo, InterfaceName) to EntYbProductType
 * objects and back, using the static DbHelper and SqlBuilder helpers. Reads take one of three
 * routes: a lookup by typeId with a bound @typeId parameter, list, filter and count queries that
 * splice caller-supplied SQL fragments into the text, or the "pagination" stored procedure for
 * paged lists. Writes pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL in "ADD",
 * "EDIT" or "DEL" mode. The plain methods execute the statement at once. The T-prefixed methods
 * return the statement and its parameters for later execution. After many of the database calls a
 * DbHelper instance is created and disposed, including on the error path before an exception is
 * rethrown.
 */
namespace garsavan.SqlServerDAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using garsavan.IDAL;
    using garsavan.Entity;
    using garsavan.Utility;

    /// <summary>
    /// 数据访问类:YbProductTypeDAL
    /// </summary>
    public class YbProductTypeDAL : IYbProductTypeDAL
    {
        #region 自定义函数

        /// <summary>
        /// 自定义SQL语句查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL text is run as given; no table name or filter is added.
            return DbHelper.GetDataSet(sql);
        }
        #endregion

        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string typeId)
        {
            // Counts rows whose typeId equals the bound @typeId parameter, and DbHelper.Exists
            // turns that count into the bool result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbProductType");
            strSql.Append(" where ");
            strSql.Append("typeId=@typeId");
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            #region 参数定义
            lstMetaData.Add(new SqlMetaData("@typeId", DbType.String, true));
            #endregion
            lstMetaData[0].ColValue = typeId;
            bool bRet = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(lstMetaData));
            // bRet is already computed by the static call above; the instance created here is
            // disposed at once, a pattern repeated after the queries below.
            DbHelper dbHelper = new DbHelper();
            dbHelper.Dispose();
            return bRet;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbProductType entity)
        {
            // bRet starts as true, so a statement that runs but affects zero rows still returns
            // true. Only a null ChangeProperty list or a caught exception gives false, which
            // differs from Update and Delete.
            bool bRet = true;
            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "ADD", "YbProductType", out parameters);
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
        public bool Update(EntYbProductType entity)
        {
            // Same flow in "EDIT" mode, but starting from false, so the result is true only when
            // at least one row is affected; a null list, zero rows or an exception gives false.
            bool bRet = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "EDIT", "YbProductType", out parameters);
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
        public bool Delete(EntYbProductType entity)
        {
            // Only the ChangeProperty list reaches BuilderSQL in "DEL" mode, so the values that
            // identify the row must be among those recorded on the entity.
            bool bRet = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "DEL", "YbProductType", out parameters);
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
        public EntYbProductType GetEntity(string typeId)
        {
            // Looks up the row by the bound @typeId parameter and fills an entity from the first
            // row, or returns null when nothing matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbProductType ");
            strSql.Append(" where ");
            strSql.Append("typeId=@typeId");
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            #region 参数定义
            lstMetaData.Add(new SqlMetaData("@typeId", DbType.String, true));
            #endregion
            lstMetaData[0].ColValue = typeId;
            EntYbProductType entity = new EntYbProductType();

            DataTable dt = null;
            // The catch disposes a DbHelper instance and rethrows, so a database error reaches the
            // caller instead of becoming a null result.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstMetaData));
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            catch
            {
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
                throw;
            }
            if ((dt != null) && (dt.Rows.Count > 0))
            {

                // Each of the four columns is copied only when it is not DBNull, so a NULL column
                // leaves that property as the EntYbProductType constructor set it.
                if (!Convert.IsDBNull(dt.Rows[0]["TypeId"]))
                {
                    entity.TypeId = Convert.ToString(dt.Rows[0]["TypeId"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["TypeName"]))
                {
                    entity.TypeName = Convert.ToString(dt.Rows[0]["TypeName"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
                {
                    entity.Memo = Convert.ToString(dt.Rows[0]["Memo"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName = Convert.ToString(dt.Rows[0]["InterfaceName"]);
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
        public List<EntYbProductType> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // Builds "select [top n] * from YbProductType [where ...] [order by ...]", where an
            // intTop of zero or less omits top. For example, intTop 0 and strWhere "TypeName like
            // 'A%'" give "select *  from YbProductType  where TypeName like 'A%'".
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
                strSql.Append(string.Format("select top {0} * ", intTop));
            else
                strSql.Append("select * ");
            strSql.Append(" from YbProductType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbProductType> lstEnts = new List<EntYbProductType>();
            // Columns are read by position, 0 to 3 as TypeId, TypeName, Memo and InterfaceName,
            // which depends on select * returning them in that order, and GetString needs all four
            // to be string columns. There is no catch, so errors reach the caller.
            using (DbDataReader ddr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (ddr.Read())
                {
                    EntYbProductType entity = new EntYbProductType();

                    if (!Convert.IsDBNull(ddr.GetValue(0)))
                    {
                        entity.TypeId = ddr.GetString(0);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(1)))
                    {
                        entity.TypeName = ddr.GetString(1);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(2)))
                    {
                        entity.Memo = ddr.GetString(2);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(3)))
                    {
                        entity.InterfaceName = ddr.GetString(3);
                    }

                    lstEnts.Add(entity);
                }
                ddr.Close();
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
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
        public List<EntYbProductType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The seven parameters are matched by name to the "pagination" procedure, with the
            // table fixed to YbProductType and the field list to "*"; sortField, page, pagesize,
            // orderby and strWhere pass through unchanged.
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            SqlMetaData smd = null;
            // 基本
            smd = new SqlMetaData("@tblname", "YbProductType", DbType.String, false);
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

            List<EntYbProductType> modelList = new List<EntYbProductType>();
            using (DbDataReader ddr = DbHelper.ExecuteReader("pagination",
                                                CommandType.StoredProcedure,
                                                DbHelper.CreateParameter(lstMetaData)))
            {
                // total is set first so it stays 0 if the procedure returns no second result set
                // or that set has no row.
                total = 0;
                while (ddr.Read())
                {
                    EntYbProductType entity = new EntYbProductType();
                    if (!Convert.IsDBNull(ddr.GetValue(0)))
                    {
                        entity.TypeId = ddr.GetString(0);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(1)))
                    {
                        entity.TypeName = ddr.GetString(1);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(2)))
                    {
                        entity.Memo = ddr.GetString(2);
                    }

                    if (!Convert.IsDBNull(ddr.GetValue(3)))
                    {
                        entity.InterfaceName = ddr.GetString(3);
                    }

                    modelList.Add(entity);
                }
                // The first result set holds the page rows and the second holds the total in its
                // first column, read with GetInt32, so it must fit an int although total is a
                // long.
                if (ddr.NextResult())
                {
                    if (ddr.Read())
                    {
                        total = ddr.GetInt32(0);
                    }
                }
                ddr.Close();
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            return modelList;
        }

        /// <summary>
        /// 按过滤条件取得单个实体
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public EntYbProductType GetEntityByFilter(string strFilter)
        {
            // strFilter follows " where " as given, so an empty filter produces invalid SQL. Here
            // the exception is rethrown rather than turned into null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbProductType ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntYbProductType entity = new EntYbProductType();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            catch
            {
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
                throw;
            }
            // Only the first matching row is used; top 1 already limits the query to one row.
            if (dt != null && dt.Rows.Count > 0)
            {

                if (!Convert.IsDBNull(dt.Rows[0]["TypeId"]))
                {
                    entity.TypeId = Convert.ToString(dt.Rows[0]["TypeId"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["TypeName"]))
                {
                    entity.TypeName = Convert.ToString(dt.Rows[0]["TypeName"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Memo"]))
                {
                    entity.Memo = Convert.ToString(dt.Rows[0]["Memo"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName = Convert.ToString(dt.Rows[0]["InterfaceName"]);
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
            // strSingle is both the selected column expression and the key for the returned field.
            // Only TypeId, TypeName, Memo or InterfaceName, compared case-insensitively, yield a
            // value, and any other expression returns an empty string.
            string strRet = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbProductType", strSingle));
            // Only an empty string skips the where clause; a null filter still appends " where "
            // with nothing after it.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            catch
            {
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // For example, strSingle "typeName" upper-cases to "TYPENAME", so the TypeName
                // column of the first row is returned; a NULL value also gives an empty string.
                if ("TYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TypeId"]))
                {
                    strRet = dt.Rows[0]["TypeId"].ToString();
                }

                if ("TYPENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TypeName"]))
                {
                    strRet = dt.Rows[0]["TypeName"].ToString();
                }

                if ("MEMO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Memo"]))
                {
                    strRet = dt.Rows[0]["Memo"].ToString();
                }

                if ("INTERFACENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    strRet = dt.Rows[0]["InterfaceName"].ToString();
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
            // Counts the rows matching strFilter, or every row when the filter is null or empty; a
            // database error is rethrown rather than reported as 0.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbProductType ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
            }
            catch
            {
                DbHelper dbHelper = new DbHelper();
                dbHelper.Dispose();
                throw;
            }
            // A successful Count(*) without group by returns exactly one row, so Rows[0] is
            // present once dt is set.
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

        #region DirectT

        /// <summary>
        /// Builds the "ADD" statement without executing it. Key is the SQL plus "--" and a new
        /// GUID, and Value is the parameter array. "--" starts a SQL line comment, so the statement
        /// text still runs unchanged while identical statements get different keys. A null
        /// ChangeProperty list returns an entry with null Key and Value.
        /// </summary>
        public DictionaryEntry TAdd(EntYbProductType entity)
        {
            DictionaryEntry objRet = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "ADD", "YbProductType", out parameters);
                objRet.Key = strSql + "--" + Guid.NewGuid().ToString();
                objRet.Value = parameters;
            }
            return objRet;
        }

        /// <summary>
        /// Same as TAdd but in "EDIT" mode, returning the update statement with its GUID comment
        /// suffix and parameters.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbProductType entity)
        {
            DictionaryEntry objRet = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "EDIT", "YbProductType", out parameters);
                objRet.Key = strSql + "--" + Guid.NewGuid().ToString();
                objRet.Value = parameters;
            }
            return objRet;
        }

        /// <summary>
        /// Same as TAdd but in "DEL" mode; the caller runs the returned statement and parameters.
        /// </summary>
        public DictionaryEntry TDelete(EntYbProductType entity)
        {
            DictionaryEntry objRet = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstModifyFilds = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (lstModifyFilds != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstModifyFilds, "DEL", "YbProductType", out parameters);
                objRet.Key = strSql + "--" + Guid.NewGuid().ToString();
                objRet.Value = parameters;
            }
            return objRet;
        }
        #endregion

    }
}
