/*
 * Reads and writes rows of the YbActivation table, where a row is identified by the pair
 * activationName and createUserName. Add, Update and Delete pass the entity's ChangeProperty list
 * to SqlBuilder, which returns a statement and its parameters; these methods run it through
 * DbHelper and report whether any row was affected. TAdd, TUpdate and TDelete build the same
 * statements but return them unexecuted, paired with their parameters. Lookups by the key pair
 * bind parameters, while the list, filter, single-value and count queries place caller text
 * directly into the SQL. Row mapping skips DBNull columns, and the single-row readers turn query
 * failures into null, an empty string or zero.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;
using System.Collections.Generic;
using System.Data.Common;
namespace garsavan.SqlServerDAL
{
	/// <summary>
	///	数据访问类:YbActivationDAL
	/// </summary>
    public class YbActivationDAL : IYbActivationDAL
    {
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="sql">SELECT 查询语句 </param>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is passed on unchanged with no parameters, so the caller supplies the
            // complete statement.
            return DbHelper.GetDataSet(sql);
        }
		#region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string activationName, string createUserName)
        { 
			// Both key columns are matched, so existence is decided by the pair; one name alone is
			// not enough.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbActivation");
			strSql.Append(" where ");
			strSql.Append("activationName=@activationName and createUserName=@createUserName");
			// The entries are filled by position, so index 0 must stay @activationName and index 1
			// must stay @createUserName to line up with the two assignments below.
			List<SqlMetaData> colList = new List<SqlMetaData>{ 
					new SqlMetaData("@activationName", DbType.String,true),       
					new SqlMetaData("@createUserName", DbType.String,true)      
			};
			colList[0].ColValue = activationName;
			colList[1].ColValue = createUserName;
            // The names reach SQL Server as bound parameters rather than as text in the statement;
            // DbHelper.Exists interprets the count.
            bool rv = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(colList));
            return rv;
        }
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbActivation entity)
		{
            // The result starts false and becomes true only when the insert affects at least one
            // row.
            bool bResult = false;
            String strExec = String.Empty;
            // A null ChangeProperty list means there is nothing to write, so the method returns
            // false without touching the database.
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                // "ADD" selects the statement kind; SqlBuilder returns the parameter array
                // matching the SQL through the out argument.
                strExec = SqlBuilder.BuilderSQL(colList, "ADD", "YbActivation", out parameters);
                try
                {
                    // rs is the affected-row count, so inserting one row gives 1 and true, and 0
                    // gives false.
                    int rs = DbHelper.ExecuteCommand(strExec, parameters);
                    if (rs > 0)
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    // Any exception, such as a key clash, is swallowed here, so callers see only
                    // false and get no error detail.
                    bResult = false;
                }
            }
            else {
                bResult = false;
            }
            return bResult;
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(EntYbActivation entity)
		{
            bool bResult = false;
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                // This follows the same flow as Add with "EDIT"; an update that matches no row
                // affects 0 rows and returns false instead of throwing.
                strExec = SqlBuilder.BuilderSQL(colList, "EDIT", "YbActivation", out parameters);
                try
                {
                    int rs = DbHelper.ExecuteCommand(strExec.ToString(), parameters);
                    if (rs > 0)
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }
            return bResult;
		}
        /// <summary>
        /// 拼装后删除数据表记录
        /// </summary>
		public bool Delete(EntYbActivation entity)
		{
            bool bResult = false;
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList!=null)
            {
                // With "DEL", a delete that finds no row also returns false, so a caller cannot
                // tell a missing row from a failed command.
                strExec = SqlBuilder.BuilderSQL(colList, "DEL", "YbActivation", out parameters);
                try
                {
                    int rs = DbHelper.ExecuteCommand(strExec.ToString(), parameters);
                    if (rs > 0)
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }
            return bResult; 
		}
        /// <summary>
		/// 根据唯一PRIMARY和ID键得到对象实体
        /// </summary>
        public EntYbActivation GetEntity(string activationName, string createUserName)
		{
			// One row is looked up by the bound key pair and copied into a new entity.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbActivation ");
			strSql.Append(" where ");
			strSql.Append("activationName=@activationName and createUserName=@createUserName");
			List<SqlMetaData> colList = new List<SqlMetaData>{ 
					new SqlMetaData("@activationName", DbType.String,true),       
					new SqlMetaData("@createUserName", DbType.String,true)      
			};
			colList[0].ColValue = activationName;
			colList[1].ColValue = createUserName;
			EntYbActivation entity=new EntYbActivation();
			DataTable dt = null;
			// A failed query leaves dt null and falls through to the null return, so null means
			// either no match or an error.
			try
			{
				dt = DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(colList));
			}
			catch { }
			// Only the first row is read; the key pair is expected to match at most one row.
			if(dt!=null && dt.Rows.Count>0)
			{
					// Columns are read by name, and each DBNull check leaves the property at its
					// default instead of letting Convert fail on a null.
					if(!Convert.IsDBNull(dt.Rows[0]["ActivationName"]))
					{
						entity.ActivationName=Convert.ToString(dt.Rows[0]["ActivationName"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["CreateUserName"]))
					{
						entity.CreateUserName=Convert.ToString(dt.Rows[0]["CreateUserName"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["State"]))
					{
						entity.State=Convert.ToInt32(dt.Rows[0]["State"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["CreateDate"]))
					{
						entity.CreateDate=Convert.ToDateTime(dt.Rows[0]["CreateDate"]);
					}

					if(!Convert.IsDBNull(dt.Rows[0]["UseUserName"]))
					{
						entity.UseUserName=Convert.ToString(dt.Rows[0]["UseUserName"]);
					}



				// The table is disposed only on the found path.
				dt.Dispose();
				return (EntYbActivation)entity;
			}
			return null;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<EntYbActivation> GetList(int intTop, string strWhere, string strOrderBy)
		{
			// When intTop is greater than 0, a TOP clause is added; for example, 10 gives "select
			// top 10 *". A value of 0 or less returns every row.
			StringBuilder strSql=new StringBuilder();
			if(intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbActivation ");
			// strWhere and strOrderBy are raw SQL fragments without their keywords; for example,
			// "State=1" becomes " where State=1". A null or empty value skips the clause.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
            if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by "+strOrderBy);
			}
            List<EntYbActivation> lsReturn = new List<EntYbActivation>();
            // There is no try/catch here, so query errors reach the caller instead of producing an
            // empty list.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbActivation entity = new EntYbActivation();
                    // Columns are read by ordinal 0–4, which relies on "select *" returning
                    // ActivationName, CreateUserName, State, CreateDate and UseUserName in that
                    // order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.ActivationName = dr.GetString(0);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.CreateUserName = dr.GetString(1);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.State = dr.GetInt32(2);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.CreateDate = dr.GetDateTime(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.UseUserName = dr.GetString(4);
                    }
                    lsReturn.Add(entity);
                }
                dr.Close();
            }
            return lsReturn;
		}
        /// <summary>
        /// 通过调用存储过程进行分页查询
        /// </summary>
        public List<EntYbActivation> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            //定义存储过程参数
            List<SqlMetaData> lsPar = new List<SqlMetaData>();
            // These are the arguments of the "pagination" stored procedure: table name, field list
            // "*", sort field, page size, page index, order type and filter text.
            SqlMetaData item = new SqlMetaData("@tblname", "YbActivation", DbType.String, false);
            lsPar.Add(item);
            item = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lsPar.Add(item);
            item = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lsPar.Add(item);
            item = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lsPar.Add(item);
            item = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lsPar.Add(item);
            item = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lsPar.Add(item);
            item = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lsPar.Add(item);
            List<EntYbActivation> lsReturn = new List<EntYbActivation>();
            // The procedure's first result set holds the page rows, which are mapped by ordinal
            // exactly as in GetList.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure,
                DbHelper.CreateParameter(lsPar)))
            {
                // total is set before reading so the out parameter has a value even if no count
                // result set follows.
                total = 0;
                while (dr.Read())
                {
                    EntYbActivation entity = new EntYbActivation();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.ActivationName = dr.GetString(0);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.CreateUserName = dr.GetString(1);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.State = dr.GetInt32(2);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.CreateDate = dr.GetDateTime(3);
                    }

                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.UseUserName = dr.GetString(4);
                    }
                    lsReturn.Add(entity);
                }
                // The second result set carries the total count, read as Int32 and widened to
                // long; if that set is missing or empty, total stays 0.
                if (dr.NextResult() && dr.Read()) {
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return lsReturn;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbActivation GetEntityByFilter(string strFilter)
        {
            // The " where " is always appended, so strFilter must contain a condition; an empty
            // filter makes the query fail, and the catch then leads to a null return.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbActivation ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntYbActivation entity = new EntYbActivation();
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            // Null covers both a failed query and, further down, a filter that matches nothing.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                // The first row returned by TOP 1 is mapped by column name, as in GetEntity; with
                // no ORDER BY, SQL Server decides which row that is.
                if (!Convert.IsDBNull(dt.Rows[0]["ActivationName"]))
                {
                    entity.ActivationName = Convert.ToString(dt.Rows[0]["ActivationName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CreateUserName"]))
                {
                    entity.CreateUserName = Convert.ToString(dt.Rows[0]["CreateUserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["State"]))
                {
                    entity.State = Convert.ToInt32(dt.Rows[0]["State"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CreateDate"]))
                {
                    entity.CreateDate = Convert.ToDateTime(dt.Rows[0]["CreateDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UseUserName"]))
                {
                    entity.UseUserName = Convert.ToString(dt.Rows[0]["UseUserName"]);
                }
                return entity;
            }
            return null;
        }

        /// <summary>
        /// 得到单个字段的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle is inserted as a column expression. The result stays empty when there is
            // no row, the query fails, the value is null, or the name is not one of the five known
            // columns.
            string strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbActivation", strSingle));
            // Only an exactly empty string skips the where clause; unlike GetRecordCount, a null
            // filter is not treated as empty here.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt != null && dt.Rows.Count > 0)
            {
                // The name is compared case-insensitively through ToUpper, so "state" matches
                // STATE. Values come back via ToString, so CreateDate is formatted in the current
                // culture.
                if (("ACTIVATIONNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["ActivationName"]))
                {
                    strReturn = dt.Rows[0]["ActivationName"].ToString();
                }
                if (("CREATEUSERNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["CreateUserName"]))
                {
                    strReturn = dt.Rows[0]["CreateUserName"].ToString();
                }
                if (("STATE" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["State"]))
                {
                    strReturn = dt.Rows[0]["State"].ToString();
                }
                if (("CREATEDATE" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["CreateDate"]))
                {
                    strReturn = dt.Rows[0]["CreateDate"].ToString();
                }
                if (("USEUSERNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["UseUserName"]))
                {
                    strReturn = dt.Rows[0]["UseUserName"].ToString();
                }
            }
            return strReturn.ToString();
        }

		/// <summary>
		/// 获取总记录数
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
            // Count(*) always yields one row, so Rows[0][0] holds the total; a failed query leaves
            // dt null and the method returns 0.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbActivation ");
            // A null or empty filter counts the whole table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt != null && dt.Rows[0] != null)
            {
                iReturn = Convert.ToInt32(dt.Rows[0][0]);
            }
            return iReturn;
 		}
        #endregion  BasicMethod
        #region IDataSql 事务成员
        /// <summary>
        /// This builds the same insert as Add without running it: the SQL goes in Key and the
        /// parameter array goes in Value, for the caller to execute later.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbActivation entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                strExec = SqlBuilder.BuilderSQL(colList, "ADD", "YbActivation", out parameters);
                // A "--" comment plus a new GUID makes each key unique even for identical
                // statements, and SQL Server ignores that trailing comment when it runs the text.
                de.Key = strExec + "--" + System.Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            // When ChangeProperty is null, the default DictionaryEntry is returned, with both Key
            // and Value null.
            return de;
        }

        /// <summary>
        /// This works the same as TAdd but with an "EDIT" statement.
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbActivation entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                strExec = SqlBuilder.BuilderSQL(colList, "EDIT", "YbActivation", out parameters);
                de.Key = strExec + "--" + System.Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }

        /// <summary>
        /// This works the same as TAdd but with a "DEL" statement.
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbActivation entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            String strExec = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                strExec = SqlBuilder.BuilderSQL(colList, "DEL", "YbActivation", out parameters);
                de.Key = strExec + "--" + System.Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }
        #endregion
    }
}
