/*
 * Reads and writes rows of the YbBlacklist table, whose records carry BlackName, UserName and
 * Flag, with single-record lookups keyed on the pair blackName and flag. Writes take the entity's
 * ChangeProperty column list and pass it to SqlBuilder.BuilderSQL in ADD, EDIT or DEL mode. Add,
 * Update and Delete run the built statement at once, while TAdd, TUpdate and TDelete only return
 * the statement and its parameters for a caller to run later. Reads build SELECT text, fetch
 * through DbHelper's static methods and map each row into an EntYbBlacklist, skipping DBNull
 * columns so those properties keep their defaults. The class has no fields, so no state carries
 * over between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbBlacklist
	/// </summary>
	public class YbBlacklistDAL : IYbBlacklistDAL
	{

        /// <summary>
        /// Passes the caller's SQL text to DbHelper unchanged and returns its DataSet.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
		}
      
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists( string blackName,int flag )
		{
			// The query is parameterised, so blackName and flag go in as values and are not
			// spliced into the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbBlacklist");
			strSql.Append(" where ");
			strSql.Append("blackName=@blackName and flag=@flag");
			List<SqlMetaData> parameters = new List<SqlMetaData>();
			parameters.Add(new SqlMetaData("@blackName", DbType.String, true));
			parameters.Add(new SqlMetaData("@flag", DbType.Int32, true));
			// Values are assigned by position after both entries are added, so index 0 must stay
			// @blackName and index 1 must stay @flag.
			parameters[0].ColValue = blackName;
			parameters[1].ColValue = flag;

			bool ret = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(parameters));
			new DbHelper().Dispose();
			return ret;
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add( EntYbBlacklist entity )
		{
            bool ret = false;

            string strSql = string.Empty;
            // ChangeProperty supplies the columns and values for the generated statement. The
            // entity itself must not be null, because this read happens outside the try block.
            List<SqlMetaData> colValues = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (colValues != null)
            {
                // BuilderSQL returns the SQL text and fills parameters through its out argument,
                // so both come from the same column list.
                strSql = SqlBuilder.BuilderSQL(colValues, "ADD", "YbBlacklist", out parameters);

                try
                {
                    // Success means at least one affected row. A statement that matches nothing
                    // returns false, just as a thrown exception does.
                    int rows = DbHelper.ExecuteCommand(strSql, parameters);
                    if (rows > 0)
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }

            }
            else { ret = false; }

            return ret;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update( EntYbBlacklist entity)
		{
            bool ret = false;

            string strSql = string.Empty;
            List<SqlMetaData> colValues = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (colValues != null)
            {
                // EDIT mode is used, so which columns are set and which identify the row is
                // decided inside SqlBuilder from the ChangeProperty list.
                strSql = SqlBuilder.BuilderSQL(colValues, "EDIT", "YbBlacklist", out parameters);

                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }

            }
            else { ret = false; }

            return ret;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete( EntYbBlacklist entity )
		{
            bool ret = false;

            string strSql = string.Empty;
            List<SqlMetaData> colValues = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (colValues != null)
            {
                // DEL mode builds the delete from the same ChangeProperty list, so the entity
                // needs the columns that identify the row among its changed properties.
                strSql = SqlBuilder.BuilderSQL(colValues, "DEL", "YbBlacklist", out parameters);

                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }

            }
            else { ret = false; }

            return ret;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbBlacklist GetEntity( string blackName,int flag )
		{
			// Uses the same blackName/flag parameter layout as Exists and returns the first
			// matching row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbBlacklist ");
			strSql.Append(" where ");
			strSql.Append("blackName=@blackName and flag=@flag");
			List<SqlMetaData> parameters = new List<SqlMetaData>();
			parameters.Add(new SqlMetaData("@blackName", DbType.String, true));
			parameters.Add(new SqlMetaData("@flag", DbType.Int32, true));
			parameters[0].ColValue = blackName;
			parameters[1].ColValue = flag;

			EntYbBlacklist model=new EntYbBlacklist();
			DataTable dt = null;
			// If the query throws, the catch leaves dt null, and the method then returns null just
			// as it does when no row matches.
			try
			{
				dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parameters));
				new DbHelper().Dispose();
			}
			catch
			{
				new DbHelper().Dispose();
			}
			if(dt != null && dt.Rows.Count>0)
			{
				// Columns are read by name here. A DBNull value leaves the matching property at
				// its default.
				if(!Convert.IsDBNull(dt.Rows[0]["BlackName"]))
				{
					model.BlackName=Convert.ToString(dt.Rows[0]["BlackName"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					model.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["Flag"]))
				{
					model.Flag=Convert.ToInt32(dt.Rows[0]["Flag"]);
				}
				dt.Dispose();
				return model;
			}
			else
			{
				// Null means either no matching row or a failed query. An existing row with all
				// columns null still gives a non-null model.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntYbBlacklist> GetList(int intTop, string strWhere, string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
            // A positive intTop adds a TOP clause. For example, intTop = 10 gives "select top 10 *
            // ", while 0 or a negative value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else 
            {
                strSql.Append("select * ");
            }
			strSql.Append(" from YbBlacklist ");
			// strWhere and strOrderBy are appended as raw SQL text after " where " and " order by
			// ". Callers supply full expressions such as "flag=1".
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }

            List<EntYbBlacklist> ret = new List<EntYbBlacklist>();
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {

                while (dr.Read())
                {
                    EntYbBlacklist model = new EntYbBlacklist();
                    // Columns are read by position, which assumes select * returns BlackName,
                    // UserName and Flag as the first three columns in that order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.BlackName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.UserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.Flag = dr.GetInt32(2);
                    }
                    ret.Add(model);
                }

                dr.Close();
                new DbHelper().Dispose();
            }

            return ret;
		}

        /// <summary>
        /// Same as the other GetList overload, without a row limit or ordering.
        /// </summary>
        public List<EntYbBlacklist> GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select * ");
            strSql.Append(" from YbBlacklist ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }

            List<EntYbBlacklist> ret = new List<EntYbBlacklist>();
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {

                while (dr.Read())
                {
                    EntYbBlacklist model = new EntYbBlacklist();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.BlackName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.UserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.Flag = dr.GetInt32(2);
                    }
                    ret.Add(model);
                }

                dr.Close();
                new DbHelper().Dispose();
            }

            return ret;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntYbBlacklist> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
		{
			// Every parameter is passed to the stored procedure "pagination". sortField names the
			// sort column, page and pagesize select the slice, orderby is passed as @OrderType,
			// and strWhere is the filter text.
			List<SqlMetaData> parameters = new List<SqlMetaData>();
			parameters.Add(new SqlMetaData("@tblname", "YbBlacklist", DbType.String, false));
			parameters.Add(new SqlMetaData("@strGetFields", "*", DbType.String, false));
			parameters.Add(new SqlMetaData("@fldName", sortField, DbType.String, false));
			parameters.Add(new SqlMetaData("@PageSize", pagesize, DbType.Int32, false));
			parameters.Add(new SqlMetaData("@PageIndex", page, DbType.Int32, false));
			parameters.Add(new SqlMetaData("@OrderType", orderby, DbType.Int32, false));
			parameters.Add(new SqlMetaData("@strWhere", strWhere, DbType.String, false));

            List<EntYbBlacklist> models = new List<EntYbBlacklist>();            
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parameters)))
			{
                // total is set before the rows are read, so it stays 0 if the procedure returns no
                // second result set.
                total = 0;

				while(dr.Read())
				{
					EntYbBlacklist model=new EntYbBlacklist();					
					if(!Convert.IsDBNull(dr.GetValue(0)))
					{
						model.BlackName=dr.GetString(0);
					}
					if(!Convert.IsDBNull(dr.GetValue(1)))
					{
						model.UserName=dr.GetString(1);
					}
					if(!Convert.IsDBNull(dr.GetValue(2)))
					{
						model.Flag= dr.GetInt32(2);
					}

					models.Add(model);
				}

                // The first result set holds the page rows and the second holds the count. total
                // is taken from the first column of that second set's first row and read as a
                // 32-bit integer.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }

                dr.Close();
                new DbHelper().Dispose();
            }

            return models;
		}

		/// <summary>
		/// 根据过滤语句，取得一个实体对象
		/// </summary>
		public EntYbBlacklist GetEntityByFilter(string strFilter)
		{
			// strFilter forms the whole WHERE clause and is inserted verbatim. Only the first row
			// returned is used, because of TOP 1.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select top 1 * from YbBlacklist ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));			

			EntYbBlacklist model=new EntYbBlacklist();
			DataTable dt = null;
			try
			{
				dt = DbHelper.GetDataTable(strSql.ToString());
				new DbHelper().Dispose();
			}
			catch
			{
				new DbHelper().Dispose();
			}
			if(dt != null && dt.Rows.Count>0)
			{
				// Mapping by column name matches GetEntity. Null is returned when nothing matches
				// or the query throws.
				if(!Convert.IsDBNull(dt.Rows[0]["BlackName"]))
				{
					model.BlackName=Convert.ToString(dt.Rows[0]["BlackName"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					model.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["Flag"]))
				{
					model.Flag=Convert.ToInt32(dt.Rows[0]["Flag"]);
				}
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 根据过滤条件，取得其中一个单值
		/// </summary>
		/// <param name="strSingle">需要返回的单个字段名称</param>
		/// <param name="strFilter">过滤条件</param>
		public string GetSingleValue(string strSingle,string strFilter)
		{
			string strValue=string.Empty;
			StringBuilder strSql=new StringBuilder();            
			// strSingle is placed straight into the select list, so it must be a column expression
			// that SQL Server accepts.
			strSql.Append(string.Format("select top 1 {0} from YbBlacklist",strSingle));
			// The WHERE clause is skipped only when strFilter is exactly the empty string.
			if(strFilter!="")
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}

			DataTable dt = null;
			try
			{
				dt = DbHelper.GetDataTable(strSql.ToString());
				new DbHelper().Dispose();
			}
			catch
			{
				new DbHelper().Dispose();
			}
			if(dt != null && dt.Rows.Count>0)
			{
                // The value is returned only when strSingle names one of the three known columns,
                // compared case-insensitively. For example, "flag" becomes "FLAG" and returns the
                // Flag value as text. Any other name returns an empty string even when a row
                // exists.
                if ("BLACKNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["BlackName"]))
                {
                    strValue = dt.Rows[0]["BlackName"].ToString();
                }
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    strValue = dt.Rows[0]["UserName"].ToString();
                }
                if ("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    strValue = dt.Rows[0]["Flag"].ToString();
                }
			}
			// An empty string covers no matching row, a null value, an unrecognised column name
			// and a failed query alike.
			return strValue.ToString();
		}

		/// <summary>
		/// 计算查询结果的总数
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
            int ret = 0;
			StringBuilder strSql=new StringBuilder();
			// An empty or null strFilter counts the whole table. Otherwise the filter becomes the
			// WHERE clause verbatim.
			strSql.Append("select Count(*) from YbBlacklist ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}

			DataTable dt = null;
			try
			{
				dt = DbHelper.GetDataTable(strSql.ToString());
				new DbHelper().Dispose();
			}
			catch
			{
				new DbHelper().Dispose();
			}
			// When the query throws, dt stays null and the method returns 0.
			if (dt != null && dt.Rows[0] != null)
			{
				// Count(*) returns one row with one column, so the count is read from cell [0][0].
				ret = Convert.ToInt32(dt.Rows[0][0]);
			}

            return ret;
		}

        /// <summary>
        /// Builds the same INSERT that Add would run but does not execute it. The statement text is
        /// returned as Key and its parameters as Value.
        /// </summary>
        public DictionaryEntry TAdd(EntYbBlacklist entity)
        {
            DictionaryEntry ret = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> colValues = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (colValues != null)
            {
                strSql = SqlBuilder.BuilderSQL(colValues, "ADD", "YbBlacklist", out parameters);

                // "--" starts a SQL line comment, so SQL Server ignores the appended GUID. The
                // GUID still makes two entries built from identical statements differ as keys.
                ret.Key = strSql + "--" + Guid.NewGuid().ToString();
                ret.Value = parameters;
            }

            // When ChangeProperty is null, the result is a default DictionaryEntry whose Key and
            // Value are both null.
            return ret;
        }

        /// <summary>
        /// Builds an EDIT statement with the same key format and null-column behaviour as TAdd.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbBlacklist entity)
        {
            DictionaryEntry ret = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> colValues = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (colValues != null)
            {
                strSql = SqlBuilder.BuilderSQL(colValues, "EDIT", "YbBlacklist", out parameters);

                ret.Key = strSql + "--" + Guid.NewGuid().ToString();
                ret.Value = parameters;
            }

            return ret;
        }

        /// <summary>
        /// Builds a DEL statement with the same key format and null-column behaviour as TAdd.
        /// </summary>
        public DictionaryEntry TDelete(EntYbBlacklist entity)
        {
            DictionaryEntry ret = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> colValues = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (colValues != null)
            {
                strSql = SqlBuilder.BuilderSQL(colValues, "DEL", "YbBlacklist", out parameters);

                ret.Key = strSql + "--" + Guid.NewGuid().ToString();
                ret.Value = parameters;
            }

            return ret;
	    }

	}
}
