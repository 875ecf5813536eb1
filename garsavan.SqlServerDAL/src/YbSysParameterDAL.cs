/*
 * Maps rows of the YbSysParameter table to and from EntYbSysParameter objects through the shared
 * DbHelper and SqlBuilder utilities. Reads come in three styles: a parameterised lookup by user
 * name, filter, where and order strings spliced straight into the SQL text, and a paged read
 * through the "pagination" stored procedure that returns rows plus a total. Writes take the
 * entity's ChangeProperty metadata list, let SqlBuilder turn it into a statement and parameters,
 * and either run it at once (Add, Update, Delete) or hand the pair back for a caller to run in a
 * transaction (TAdd, TUpdate, TDelete). Most single-row reads swallow query exceptions and report
 * them as a null entity or an empty string.
 */
using garsavan.IDAL;
using garsavan.Utility;
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 参数配置表数据处理层
    /// </summary>
    public class YbSysParameterDAL : IYbSysParameterDAL
    {
        #region  BasicMethod

        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is passed through unchanged, so the caller owns its whole content and
            // any parameter values inside it.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns></returns>
        public bool Exists(string userName)
        {
            // Counts rows whose userName equals the given value; the value travels as a parameter
            // rather than being spliced into the text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbSysParameter");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");

            // The parameter name in the metadata must match the "@userName" placeholder in the SQL
            // above, since CreateParameter builds the DbParameter array from this list.
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>
            {
                new SqlMetaData("@userName", DbType.String, true),
            };

            // The value is set after construction because this SqlMetaData constructor takes no
            // value argument.
            lstMetaData[0].ColValue = userName;

            return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(lstMetaData));
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <returns>bool</returns>
        public bool Add(Entity.EntYbSysParameter entity)
        {
            // The result starts false and becomes true only when the command runs without throwing
            // and affects at least one row.
            bool result = false;
            string StrSql = string.Empty;
            // ChangeProperty is the entity's list of column metadata that SqlBuilder uses to build
            // both the column list and the parameters.
            List<SqlMetaData> entityChange = entity.ChangeProperty;
            DbParameter[] myDbParameter = null;

            // With no change list there is nothing to insert, so no SQL is built and the method
            // returns false without touching the database.
            if (entityChange != null)
            {
                // The "ADD" mode asks SqlBuilder for an insert on YbSysParameter; the out array
                // holds the parameters that match the placeholders in the returned text.
                StrSql = SqlBuilder.BuilderSQL(entityChange, "ADD", "YbSysParameter", out myDbParameter);
                try
                {
                    int num = DbHelper.ExecuteCommand(StrSql, myDbParameter);
                    // A positive affected-row count is the success signal; for example an insert
                    // reporting 1 row gives true, while 0 gives false.
                    if (0 < num)
                    {
                        result = true;
                    }
                }
                catch
                {
                    // Any exception from execution is swallowed here, so a caller sees the same
                    // false for a database error as for a missing change list.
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
        /// 更新一条记录
        /// </summary>
        /// <returns></returns>
        public bool Update(Entity.EntYbSysParameter entity)
        {
            // Follows the same flow as Add, differing only in the "EDIT" mode handed to
            // SqlBuilder.
            bool result = false;
            string StrSql = string.Empty;
            List<SqlMetaData> entityChange = entity.ChangeProperty;
            DbParameter[] myDbParameter = null;
            if (entityChange != null)
            {
                // The "EDIT" mode asks SqlBuilder for an update statement built from the same
                // change list.
                StrSql = SqlBuilder.BuilderSQL(entityChange, "EDIT", "YbSysParameter", out myDbParameter);
                try
                {
                    int num = DbHelper.ExecuteCommand(StrSql.ToString(), myDbParameter);

                    // An update whose condition matches no row returns 0 affected rows and
                    // therefore false, even though no error occurred.
                    if (0 < num)
                    {
                        result = true;
                    }
                }
                catch
                {
                    // Execution errors are reported as false, as in Add.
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
        /// 删除一条记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public bool Delete(Entity.EntYbSysParameter entity)
        {
            // Follows the same flow as Add and Update, with the "DEL" mode selecting a delete
            // statement.
            bool result = false;
            string StrSql = string.Empty;
            List<SqlMetaData> entityChange = entity.ChangeProperty;
            DbParameter[] myDbParameter = null;

            if (entityChange != null)
            {
                // Which columns end up in the delete condition is decided by SqlBuilder from the
                // entity's change list.
                StrSql = SqlBuilder.BuilderSQL(entityChange, "DEL", "YbSysParameter", out myDbParameter);
                try
                {
                    int num = DbHelper.ExecuteCommand(StrSql.ToString(), myDbParameter);
                    // Deleting a row that is already gone affects 0 rows and yields false.
                    if (0 < num)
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
        /// <param name="userName">用户名</param>
        public garsavan.Entity.EntYbSysParameter GetEntity(string userName)
        {
            // Looks up one row by user name with a parameterised query and copies its columns onto
            // a new entity.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbSysParameter ");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");

            List<SqlMetaData> lstMetaData = new List<SqlMetaData>
            {
                new SqlMetaData("@userName", DbType.String, true),
            };

            lstMetaData[0].ColValue = userName;

            // The entity is created before the query but is only returned when a row is found.
            Entity.EntYbSysParameter entityYbSysParameter = new garsavan.Entity.EntYbSysParameter();

            DataTable dt = null;
            try
            {
                // A failed query leaves dt null because the empty catch block discards the
                // exception.
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstMetaData));
            }
            catch
            {
            }

            // Both a failed query and an empty result return null, so callers cannot tell them
            // apart; only the first row is read when several match.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each column is copied only when it is not DBNull, so null columns leave the
                // entity property at its default value.
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entityYbSysParameter.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsLanguage"]))
                {
                    // IsLanguage, Failed, IsMoney and PayPwd go through Convert.ToInt32, which
                    // also accepts other numeric column types.
                    entityYbSysParameter.IsLanguage = Convert.ToInt32(dt.Rows[0]["IsLanguage"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Language"]))
                {
                    entityYbSysParameter.Language = Convert.ToString(dt.Rows[0]["Language"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Tel"]))
                {
                    entityYbSysParameter.Tel = Convert.ToString(dt.Rows[0]["Tel"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Failed"]))
                {
                    entityYbSysParameter.Failed = Convert.ToInt32(dt.Rows[0]["Failed"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsMoney"]))
                {
                    entityYbSysParameter.IsMoney = Convert.ToInt32(dt.Rows[0]["IsMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    entityYbSysParameter.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Franchiser"]))
                {
                    entityYbSysParameter.Franchiser = Convert.ToString(dt.Rows[0]["Franchiser"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PayPwd"]))
                {
                    entityYbSysParameter.PayPwd = Convert.ToInt32(dt.Rows[0]["PayPwd"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsAutoOrder"]))
                {
                    entityYbSysParameter.IsAutoOrder = Convert.ToBoolean(dt.Rows[0]["IsAutoOrder"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AutoOrderContent"]))
                {
                    entityYbSysParameter.AutoOrderContent = Convert.ToString(dt.Rows[0]["AutoOrderContent"]);
                }

                // The table is disposed only on the found path; the empty path returns without
                // disposing it.
                dt.Dispose();

                return entityYbSysParameter;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<garsavan.Entity.EntYbSysParameter> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // Builds a select whose row limit, filter and ordering all come from the arguments as
            // raw SQL fragments.
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
            {
                // A positive intTop adds a TOP clause, e.g. intTop 5 gives "select top 5 * "; zero
                // or a negative value reads every matching row.
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }

            strSql.Append(" from YbSysParameter ");
            // strWhere and strOrderBy are appended verbatim after the keywords, so they must
            // already be valid SQL for this table; null or empty skips the clause.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }

            List<Entity.EntYbSysParameter> lstEntity = new List<Entity.EntYbSysParameter>();

            // The using block disposes the reader even if mapping a row throws.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    Entity.EntYbSysParameter entityYbSysParameter = new garsavan.Entity.EntYbSysParameter();

                    // Columns are read by position 0 to 10, so this relies on "select *" returning
                    // the table's columns in exactly the order UserName, IsLanguage, Language,
                    // Tel, Failed, IsMoney, Money, Franchiser, PayPwd, IsAutoOrder,
                    // AutoOrderContent.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entityYbSysParameter.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        // The typed getters such as GetInt32 and GetDouble do no conversion, so
                        // each column's database type must match the getter used here.
                        entityYbSysParameter.IsLanguage = dr.GetInt32(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entityYbSysParameter.Language = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entityYbSysParameter.Tel = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entityYbSysParameter.Failed = dr.GetInt32(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entityYbSysParameter.IsMoney = dr.GetInt32(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entityYbSysParameter.Money = dr.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entityYbSysParameter.Franchiser = dr.GetString(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entityYbSysParameter.PayPwd = dr.GetInt32(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entityYbSysParameter.IsAutoOrder = dr.GetBoolean(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entityYbSysParameter.AutoOrderContent = dr.GetString(10);
                    }

                    // Every row read produces one entity, so an empty result yields an empty list
                    // rather than null.
                    lstEntity.Add(entityYbSysParameter);
                }
                dr.Close();
            }
            return lstEntity;
        }

        /// <summary>
        /// 获得数据列表（比DataSet效率高，推荐使用）
        /// </summary>
        public List<garsavan.Entity.EntYbSysParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Collects the arguments of the "pagination" stored procedure; these constructors take
            // the value directly, unlike the lookup methods above.
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();

            // The table name and the field list "*" are fixed, so the procedure always pages over
            // all columns of YbSysParameter.
            SqlMetaData metaData = new SqlMetaData("@tblname", "YbSysParameter", DbType.String, false);
            lstMetaData.Add(metaData);

            metaData = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lstMetaData.Add(metaData);

            // sortField names the column used for ordering and, in the procedure, for paging.
            metaData = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lstMetaData.Add(metaData);

            // pagesize and page are passed through unchecked; their meaning, such as whether page
            // counting starts at 1, is defined by the procedure.
            metaData = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lstMetaData.Add(metaData);

            metaData = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lstMetaData.Add(metaData);

            // orderby is passed as an integer order-type code whose values are interpreted by the
            // procedure.
            metaData = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lstMetaData.Add(metaData);

            // strWhere goes to the procedure as a parameter, and how it is applied there is up to
            // the procedure.
            metaData = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lstMetaData.Add(metaData);

            List<Entity.EntYbSysParameter> lstEntity = new List<Entity.EntYbSysParameter>();

            // The reader is expected to return the page rows first and then a second result set
            // holding the total count.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lstMetaData)))
            {
                // total is set to 0 before reading so it has a value even when no count result set
                // follows.
                total = 0;

                while (dr.Read())
                {
                    Entity.EntYbSysParameter entityYbSysParameter = new garsavan.Entity.EntYbSysParameter();

                    // Rows are mapped by column position exactly as in GetList, so the procedure
                    // must return the columns in table order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entityYbSysParameter.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entityYbSysParameter.IsLanguage = dr.GetInt32(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entityYbSysParameter.Language = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entityYbSysParameter.Tel = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entityYbSysParameter.Failed = dr.GetInt32(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entityYbSysParameter.IsMoney = dr.GetInt32(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entityYbSysParameter.Money = dr.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entityYbSysParameter.Franchiser = dr.GetString(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entityYbSysParameter.PayPwd = dr.GetInt32(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entityYbSysParameter.IsAutoOrder = dr.GetBoolean(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entityYbSysParameter.AutoOrderContent = dr.GetString(10);
                    }

                    lstEntity.Add(entityYbSysParameter);

                }

                // After the page rows, NextResult moves to the count result set; if there is none,
                // total stays 0.
                if (dr.NextResult())
                {
                    // The total is read as a 32-bit integer from the first column of the first
                    // row, then widened into the long out parameter.
                    if (dr.Read())
                        total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return lstEntity;
        }

        /// <summary>
        /// 按条件先得到一个对象实体
        /// </summary>
        public garsavan.Entity.EntYbSysParameter GetEntityByFilter(string strFilter)
        {
            // Returns the first row matching an arbitrary SQL filter; TOP 1 limits the query to
            // one row and no ordering is given.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbSysParameter ");
            strSql.Append(" where ");
            // strFilter is inserted as is, so an empty filter leaves a bare "where" and makes the
            // query fail, which the catch below turns into null.
            strSql.Append(string.Format("{0}", strFilter));

            Entity.EntYbSysParameter entityYbSysParameter = new garsavan.Entity.EntYbSysParameter();

            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            // A failed query returns null here, before the row count is checked.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                // The name-based mapping matches GetEntity, with DBNull columns left at their
                // defaults.
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entityYbSysParameter.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsLanguage"]))
                {
                    entityYbSysParameter.IsLanguage = Convert.ToInt32(dt.Rows[0]["IsLanguage"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Language"]))
                {
                    entityYbSysParameter.Language = Convert.ToString(dt.Rows[0]["Language"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Tel"]))
                {
                    entityYbSysParameter.Tel = Convert.ToString(dt.Rows[0]["Tel"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Failed"]))
                {
                    entityYbSysParameter.Failed = Convert.ToInt32(dt.Rows[0]["Failed"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsMoney"]))
                {
                    entityYbSysParameter.IsMoney = Convert.ToInt32(dt.Rows[0]["IsMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    entityYbSysParameter.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Franchiser"]))
                {
                    entityYbSysParameter.Franchiser = Convert.ToString(dt.Rows[0]["Franchiser"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PayPwd"]))
                {
                    entityYbSysParameter.PayPwd = Convert.ToInt32(dt.Rows[0]["PayPwd"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsAutoOrder"]))
                {
                    entityYbSysParameter.IsAutoOrder = Convert.ToBoolean(dt.Rows[0]["IsAutoOrder"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AutoOrderContent"]))
                {
                    entityYbSysParameter.AutoOrderContent = Convert.ToString(dt.Rows[0]["AutoOrderContent"]);
                }

                // Unlike GetEntity, the table is not disposed before returning.
                return entityYbSysParameter;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按条件获得单个字段的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // The empty string is the result whenever the query fails, finds no row, the column is
            // NULL, or strSingle names no known column.
            string strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // strSingle is spliced into the select list, so it must be a column expression; TOP 1
            // keeps only the first matching row.
            strSql.Append(string.Format("select top 1 {0} from YbSysParameter", strSingle));
            // Only the exact empty string skips the where clause.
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
                // strSingle is upper-cased and compared with each column name in turn, so "tel"
                // and "Tel" both select the Tel column; at most one of these comparisons can
                // match.
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    strReturn = dt.Rows[0]["UserName"].ToString();
                }
                if ("ISLANGUAGE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsLanguage"]))
                {
                    // Values come back through ToString, so numbers and the IsAutoOrder flag are
                    // returned in their .NET string form.
                    strReturn = dt.Rows[0]["IsLanguage"].ToString();
                }
                if ("LANGUAGE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Language"]))
                {
                    strReturn = dt.Rows[0]["Language"].ToString();
                }
                if ("TEL" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Tel"]))
                {
                    strReturn = dt.Rows[0]["Tel"].ToString();
                }
                if ("FAILED" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Failed"]))
                {
                    strReturn = dt.Rows[0]["Failed"].ToString();
                }
                if ("ISMONEY" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsMoney"]))
                {
                    strReturn = dt.Rows[0]["IsMoney"].ToString();
                }
                if ("MONEY" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    strReturn = dt.Rows[0]["Money"].ToString();
                }
                if ("FRANCHISER" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Franchiser"]))
                {
                    strReturn = dt.Rows[0]["Franchiser"].ToString();
                }
                if ("PAYPWD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PayPwd"]))
                {
                    strReturn = dt.Rows[0]["PayPwd"].ToString();
                }
                if ("ISAUTOORDER" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsAutoOrder"]))
                {
                    strReturn = dt.Rows[0]["IsAutoOrder"].ToString();
                }
                if ("AUTOORDERCONTENT" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["AutoOrderContent"]))
                {
                    strReturn = dt.Rows[0]["AutoOrderContent"].ToString();
                }
            }
            // Returns the value chosen above, or the empty string if none matched.
            return strReturn.ToString();
        }

        /// <summary>
        /// 获得满足条件的记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Zero is returned when the query throws, because dt then stays null.
            int intReturn = 0;

            StringBuilder strSql = new StringBuilder();
            // Counts all rows of YbSysParameter, narrowed by the filter when one is given.
            strSql.Append("select Count(*) from YbSysParameter ");
            // A null or empty filter counts the whole table; otherwise the text is appended
            // verbatim as the where condition.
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

            // A count query returns one row with one column, so the first cell of the first row
            // holds the count.
            if (dt != null && dt.Rows[0] != null)
            {
                // Convert.ToInt32 turns the scalar count into an int.
                intReturn = Convert.ToInt32(dt.Rows[0][0]);
            }
            return intReturn;
        }
        #endregion

        #region ExtensionMethod
        /// <summary>
        /// 事务：增加一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TAdd(garsavan.Entity.EntYbSysParameter entity)
        {
            // Builds the insert statement and parameters without running them, so a caller can
            // collect several and execute them together in one transaction.
            System.Collections.DictionaryEntry result = new System.Collections.DictionaryEntry();
            string StrSql = string.Empty;
            // The change list drives the statement exactly as in Add.
            List<SqlMetaData> entityChange = entity.ChangeProperty;
            DbParameter[] myDbParameter = null;

            // With no change list the returned entry has null Key and Value, which a caller must
            // check before executing it.
            if (entityChange != null)
            {
                StrSql = SqlBuilder.BuilderSQL(entityChange, "ADD", "YbSysParameter", out myDbParameter);
                // "--" starts a SQL line comment, so the appended Guid does not alter the
                // statement but makes each key unique; two identical inserts can then sit in one
                // keyed collection without clashing.
                result.Key = StrSql + "--" + System.Guid.NewGuid();
                // The parameter array is stored as the entry's value, paired with the statement in
                // the key.
                result.Value = myDbParameter;
            }
            return result;
        }

        /// <summary>
        /// 事务：更新一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TUpdate(garsavan.Entity.EntYbSysParameter entity)
        {
            // The update counterpart of TAdd: it only builds and returns the statement, using the
            // "EDIT" mode.
            System.Collections.DictionaryEntry result = new System.Collections.DictionaryEntry();
            string StrSql = string.Empty;
            List<SqlMetaData> entityChange = entity.ChangeProperty;
            DbParameter[] myDbParameter = null;

            if (entityChange != null)
            {
                StrSql = SqlBuilder.BuilderSQL(entityChange, "EDIT", "YbSysParameter", out myDbParameter);
                // The Guid after the SQL comment marker keeps repeated identical updates distinct
                // as keys.
                result.Key = StrSql + "--" + System.Guid.NewGuid();
                result.Value = myDbParameter;
            }
            return result;
        }

        /// <summary>
        /// 事务：删除一条记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TDelete(garsavan.Entity.EntYbSysParameter entity)
        {
            // The delete counterpart of TAdd, using the "DEL" mode and returning the statement
            // without executing it.
            System.Collections.DictionaryEntry result = new System.Collections.DictionaryEntry();
            string StrSql = string.Empty;
            List<SqlMetaData> entityChange = entity.ChangeProperty;
            DbParameter[] myDbParameter = null;

            if (entityChange != null)
            {
                StrSql = SqlBuilder.BuilderSQL(entityChange, "DEL", "YbSysParameter", out myDbParameter);
                // As in TAdd, the key is the SQL text followed by a comment holding a fresh Guid,
                // and the value is the parameter array.
                result.Key = StrSql + "--" + System.Guid.NewGuid();
                result.Value = myDbParameter;
            }

            // A null change list returns an empty entry, matching TAdd and TUpdate.
            return result;
        }
        #endregion ExtensionMethod
    }
}
