/*
 * Maps the YbYouA table to EntYbYouA objects and back, using DbHelper to run SQL and SqlBuilder to
 * build write statements. Add, Update and Delete take the column list an entity exposes in
 * ChangeProperty and let SqlBuilder turn it into a statement with parameters. They report success
 * as a bool. The T-prefixed variants build the same statement but return it with its parameters
 * instead of running it. Reads either bind a userName parameter, splice caller-supplied filter,
 * order and column text into the SQL, or call the pagination stored procedure. They then copy
 * UserName, YouAName, YouAPassword and DataType into entities, skipping database nulls so those
 * properties keep their defaults.
 */
using System;
using System.Data;
using System.Text;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections;
namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbYouA
	/// </summary>
	public class YbYouADAL : IYbYouADAL
	{		
        /// <summary>
		/// 根据SQL 查询返回Dataset
		/// </summary>
        /// <param name="sql">自定义SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string sql)
        {
            // Hands the caller's SQL straight to DbHelper with no parameters, so the text is run
            // exactly as written.
            return DbHelper.GetDataSet(sql);
        }
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
        /// <param name="userName">用户在用友中的账号</param>
		/// <returns>bool</returns>
        public bool Exists(string userName)
		{
			// Counts rows matching userName, which travels as a bound parameter rather than inside
			// the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbYouA");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			List<SqlMetaData> parameterList = new List<SqlMetaData> {
                new SqlMetaData("@userName", DbType.String, true)
			};
			// The parameter is reached by position, so this index must match the single entry
			// declared just above.
			parameterList[0].ColValue = userName;
            bool flag = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(parameterList));
            DbHelper helper = new DbHelper();
            helper.Dispose();
            return flag;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbYouA entity)
		{
            // Returns true only when the insert affects at least one row. A null ChangeProperty,
            // or any exception thrown while executing, yields false, so the caller never sees the
            // error itself.
            bool returnValue = false;
            string _sqlStr = string.Empty;
            List<SqlMetaData> _changeParaList = entity.ChangeProperty;
            DbParameter[] al = null;
            if (_changeParaList != null)
            {
                // SqlBuilder turns the changed-column list into a statement for YbYouA and fills
                // al with the matching parameters. "ADD" selects the statement kind, as "EDIT" and
                // "DEL" do in Update and Delete.
                _sqlStr = SqlBuilder.BuilderSQL(_changeParaList, "ADD", "YbYouA", out al);
                try
                {
                    int rowCount = DbHelper.ExecuteCommand(_sqlStr, al);
                    if (rowCount > 0)
                    {
                        returnValue = true;
                    }
                }
                catch
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbYouA entity)
		{
            // Same flow as Add with the "EDIT" statement kind; the whole statement comes from
            // SqlBuilder and the entity's changed properties.
            bool returnValue = false;
            string _sqlStr = string.Empty;
            List<SqlMetaData> _changeParaList = entity.ChangeProperty;
            DbParameter[] al = null;
            if (_changeParaList != null)
            {
                _sqlStr = SqlBuilder.BuilderSQL(_changeParaList, "EDIT", "YbYouA", out al);
                try
                {
                    // Zero affected rows, for example when nothing matches, gives false just as an
                    // exception does.
                    int rowCount = DbHelper.ExecuteCommand(_sqlStr.ToString(), al);
                    if (rowCount > 0)
                    {
                        returnValue = true;
                    }
                }
                catch
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbYouA entity)
		{
            // Same flow as Add with the "DEL" statement kind, so the row to remove is described
            // only by the entity's ChangeProperty list.
            bool returnValue = false;
            string _sqlStr = string.Empty;
            List<SqlMetaData> _changeParaList = entity.ChangeProperty;
            DbParameter[] al = null;
            if (_changeParaList != null)
            {
                _sqlStr = SqlBuilder.BuilderSQL(_changeParaList, "DEL", "YbYouA", out al);
                try
                {
                    int rowCount = DbHelper.ExecuteCommand(_sqlStr.ToString(), al);
                    if (rowCount > 0)
                    {
                        returnValue = true;
                    }
                }
                catch
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        /// <param name="userName">用户名称</param>
		public EntYbYouA GetEntity(string userName)
		{
			// Looks up rows by a bound userName parameter; only the first returned row is copied
			// into the entity.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbYouA ");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			List<SqlMetaData> parameterList = new List<SqlMetaData> {
                new SqlMetaData("@userName", DbType.String, true)
			};
			parameterList[0].ColValue = userName;
			EntYbYouA entity = new EntYbYouA();
            DataTable dt = null;
            // If the query throws, dt stays null and the method returns null, so a database error
            // looks the same as a missing user.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parameterList));
                DbHelper helper1 = new DbHelper();
                helper1.Dispose();
            }
            catch
            {
                DbHelper helper2 = new DbHelper();
                helper2.Dispose();
            }
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // Columns are read by name here, unlike GetList which reads by position; a DBNull
                // leaves the property at its default.
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YouAName"]))
                {
                    entity.YouAName = Convert.ToString(dt.Rows[0]["YouAName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YouAPassword"]))
                {
                    entity.YouAPassword = Convert.ToString(dt.Rows[0]["YouAPassword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DataType"]))
                {
                    entity.DataType = Convert.ToInt32(dt.Rows[0]["DataType"]);
                }
                dt.Dispose();
                return entity;
            }
			return null;
		}

		/// <summary>
		/// 获得数据列表(比DataSet效率高，推荐使用)
		/// </summary>
		public List<EntYbYouA> GetList(int intTop, string strWhere, string strOrderBy)
		{
			// Builds the query from parts. For example, intTop 10, strWhere "DataType=1" and
			// strOrderBy "UserName" give "select top 10 *  from YbYouA  where DataType=1 order by
			// UserName". An intTop of 0 or less drops the top clause and returns every matching
			// row.
			StringBuilder strSql=new StringBuilder();
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
			strSql.Append(" from YbYouA ");
			// strWhere and strOrderBy are appended verbatim as SQL text, so callers pass complete
			// conditions and column lists, not bare values.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
			List<EntYbYouA> modelList = new List<EntYbYouA>();
			using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                EntYbYouA model;
			    while (dr.Read())
			    {
                    model = new EntYbYouA();
				    // Columns are read by ordinal 0 to 3, which assumes select * returns UserName,
				    // YouAName, YouAPassword and DataType in that order. A different column order
				    // would put values in the wrong properties or make GetString or GetInt32 throw
				    // on a type mismatch.
				    if(!Convert.IsDBNull(dr.GetValue(0)))
				    {
                        model.UserName=dr.GetString(0);
				    }
				    if(!Convert.IsDBNull(dr.GetValue(1)))
				    {
                        model.YouAName=dr.GetString(1);
				    }
				    if(!Convert.IsDBNull(dr.GetValue(2)))
				    {
                        model.YouAPassword=dr.GetString(2);
				    }
				    if(!Convert.IsDBNull(dr.GetValue(3)))
				    {
					    model.DataType=dr.GetInt32(3);
				    }					
				    modelList.Add(model);
			    }
                dr.Close();
                DbHelper helper = new DbHelper();
                helper.Dispose();
			}
			return modelList;
		}
        /// <summary>
        /// 获得数据列表(存储过程分页)
        /// </summary>
        public List<EntYbYouA> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Passes the table name, column list "*", sort field, page size, page index, order
            // type and filter to the stored procedure named pagination. How the page is cut and
            // what OrderType values mean is decided by that procedure.
            List<SqlMetaData> paraList = new List<SqlMetaData>();
            SqlMetaData mata = new SqlMetaData("@tblname", "YbYouA", DbType.String, false);
            paraList.Add(mata);
            mata = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            paraList.Add(mata);
            mata = new SqlMetaData("@fldName", sortField, DbType.String, false);
            paraList.Add(mata);
            mata = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            paraList.Add(mata);
            mata = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            paraList.Add(mata);
            mata = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            paraList.Add(mata);
            mata = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            paraList.Add(mata);
            
            List<EntYbYouA> modelList = new List<EntYbYouA>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(paraList)))
            {
                // total starts at 0 so it holds a value even when no second result set comes back
                // or that set has no rows.
                total = 0;
                EntYbYouA model;
                while (dr.Read())
                {
                    model = new EntYbYouA();
                    // Same positional mapping as GetList, so the procedure must return the four
                    // columns in table order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.YouAName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.YouAPassword = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.DataType = dr.GetInt32(3);
                    }
                    modelList.Add(model);
                }
                // After the page rows, a second result set is read; its first row and first column
                // give the overall record count.
                if (dr.NextResult())
                {
                    if (dr.Read())
                    {
                        total = dr.GetInt32(0);
                    }
                }
                dr.Close();
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            return modelList;
        }
		/// <summary>
		/// 通过过滤条件返回实例对象
		/// </summary>
		public EntYbYouA GetEntityByFilter(string strFilter)
		{
            // The where keyword is always added, so strFilter must be a non-empty SQL condition.
            // "top 1" fetches a single row even when several match.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbYouA ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));
            EntYbYouA entity = new EntYbYouA();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper1 = new DbHelper();
                helper1.Dispose();
            }
            catch
            {
                DbHelper helper2 = new DbHelper();
                helper2.Dispose();
            }
            // As in GetEntity, both an exception and no match return null.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YouAName"]))
                {
                    entity.YouAName = Convert.ToString(dt.Rows[0]["YouAName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YouAPassword"]))
                {
                    entity.YouAPassword = Convert.ToString(dt.Rows[0]["YouAPassword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DataType"]))
                {
                    entity.DataType = Convert.ToInt32(dt.Rows[0]["DataType"]);
                }
                return entity;
            }
            return null;
		}

        /// <summary>
        /// 获得某记录的某个单值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle serves both as the selected column text and, upper-cased, to choose which
            // column to copy back. For example, "youaname" becomes "YOUANAME" and returns the
            // YouAName value as text. A name outside the four known columns returns an empty
            // string.
            string returnValue = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbYouA", strSingle));
            // With an empty filter, "top 1" without an order by reads whichever row the server
            // returns first.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper1 = new DbHelper();
                helper1.Dispose();
            }
            catch
            {
                DbHelper helper2 = new DbHelper();
                helper2.Dispose();
            }
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // A DBNull in the chosen column also leaves the empty string, so callers cannot
                // tell a null value from a missing row.
                if (("USERNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    returnValue = dt.Rows[0]["UserName"].ToString();
                }
                if (("YOUANAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["YouAName"]))
                {
                    returnValue = dt.Rows[0]["YouAName"].ToString();
                }
                if (("YOUAPASSWORD" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["YouAPassword"]))
                {
                    returnValue = dt.Rows[0]["YouAPassword"].ToString();
                }
                if (("DATATYPE" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["DataType"]))
                {
                    returnValue = dt.Rows[0]["DataType"].ToString();
                }
            }
            return returnValue.ToString();
        }
        /// <summary>
        /// 获得某记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Counts every row when strFilter is null or empty, otherwise only rows matching the
            // raw condition text. A query error leaves the result at 0.
            int returnValue = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbYouA ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper1 = new DbHelper();
                helper1.Dispose();

            }
            catch
            {
                DbHelper helper2 = new DbHelper();
                helper2.Dispose();
            }
            if ((dt != null) && (dt.Rows[0] != null))
                returnValue = Convert.ToInt32(dt.Rows[0][0]);
            return returnValue;
        }
        /// <summary>
        /// 执行添加事物数据
        /// </summary>
        public DictionaryEntry TAdd(EntYbYouA entity)
        {
            // Builds the same insert statement as Add but does not run it; the statement and its
            // parameters are returned for the caller to execute.
            DictionaryEntry dic = new DictionaryEntry();
            string _sqlStr = string.Empty;
            List<SqlMetaData> _changeParaList = entity.ChangeProperty;
            DbParameter[] dbPar = null;
            if (_changeParaList != null)
            {
                _sqlStr = SqlBuilder.BuilderSQL(_changeParaList, "ADD", "YbYouA", out dbPar);
                // "--" begins a SQL line comment, so the GUID suffix leaves the statement
                // unchanged if the key text is run. It still makes every key unique; for example,
                // two identical inserts yield two distinct keys.
                dic.Key = _sqlStr+"--"+Guid.NewGuid().ToString();
                dic.Value = dbPar;
            }
            // The parameter array travels as the Value. When ChangeProperty is null, neither field
            // is set and the returned entry has a null Key and Value.
            return dic;
        }
        /// <summary>
        /// 执行修改事物数据
        /// </summary>
        public DictionaryEntry TUpdate(EntYbYouA entity)
        {
            // Same as TAdd but with the "EDIT" statement kind from SqlBuilder.
            DictionaryEntry dic = new DictionaryEntry();
            string _sqlStr = string.Empty;
            List<SqlMetaData> _changeParaList = entity.ChangeProperty;
            DbParameter[] dbPar = null;

            if (_changeParaList != null)
            {
                _sqlStr = SqlBuilder.BuilderSQL(_changeParaList, "EDIT", "YbYouA", out dbPar);
                dic.Key = _sqlStr + "--" + Guid.NewGuid().ToString();
                dic.Value = dbPar;
            }
            return dic;
        }
        /// <summary>
        /// 执行删除事物数据
        /// </summary>
        public DictionaryEntry TDelete(EntYbYouA entity)
        {
            // Same as TAdd but with the "DEL" statement kind; the GUID suffix keeps keys distinct
            // when the same delete is built more than once.
            DictionaryEntry dic = new DictionaryEntry();
            string _sqlStr = string.Empty;
            List<SqlMetaData> _changeParaList = entity.ChangeProperty;
            DbParameter[] dbPar = null;
            if (_changeParaList != null)
            {
                _sqlStr = SqlBuilder.BuilderSQL(_changeParaList, "DEL", "YbYouA", out dbPar);
                dic.Key = _sqlStr + "--" + Guid.NewGuid().ToString();
                dic.Value = dbPar;
            }
            return dic;
        }
		#endregion  BasicMethod
	}
}
