/*
 * Reads and writes rows of the YbLonginInfo table (UserName, Ip, LoginDate) and maps them to
 * EntYbLonginInfo objects. Lookups by userName bind a parameter that DbHelper.CreateParameter
 * builds from SqlMetaData, while the list, filter, single-value and count queries put
 * caller-supplied SQL text straight into the statement. Add, Update and Delete pass the entity's
 * ChangeProperty list to SqlBuilder.BuilderSQL with an ADD, EDIT or DEL action, run the statement
 * at once and report the outcome as a bool. TAdd, TUpdate and TDelete build the same statements
 * but return them with their parameters for the caller to run later, so they do not touch the
 * database. Every database call goes through static DbHelper methods, and the class keeps no state
 * between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using garsavan.Entity;
using System.Collections;
using System.Data.Common;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbLonginInfoDAL
	/// </summary>
	public class YbLonginInfoDAL:garsavan.IDAL.IYbLonginInfoDAL
	{


        #region 基本操作
        /// <summary>
        /// Passes the caller's SQL text unchanged to DbHelper.GetDataSet, with no parameters, and
        /// returns whatever that call produces.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            DataSet ds = garsavan.Utility.DbHelper.GetDataSet(sql);
            return ds;
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string userName)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(1) from YbLonginInfo");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			// Builds a one-entry metadata list for @userName; its value is set through ColValue
			// just below, before CreateParameter turns the list into DbParameter objects.
			List<garsavan.Utility.SqlMetaData> parList = new List<garsavan.Utility.SqlMetaData>() { new garsavan.Utility.SqlMetaData("@userName",DbType.String,true)};
			parList[0].ColValue = userName;
			// The answer comes entirely from DbHelper.Exists running the count(1) query.
			bool result = garsavan.Utility.DbHelper.Exists(strSql.ToString(),garsavan.Utility.DbHelper.CreateParameter(parList));
			
			return result;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(garsavan.Entity.EntYbLonginInfo entity)
		{
		  bool result = false;
            string sql = string.Empty;
            // ChangeProperty supplies the column and value list for the statement; when it is null
            // the method returns false and no SQL is built or run.
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if(paravlues != null)
            {
                // BuilderSQL returns the statement text and hands back the matching parameter
                // array through the out argument.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues,"ADD","YbLonginInfo",out parameters);
                try
                {
                    // Success means one or more affected rows; zero rows and any exception thrown
                    // during execution both end as false, so the caller gets the same answer for
                    // either case.
                    var ret = garsavan.Utility.DbHelper.ExecuteCommand(sql,parameters);
                    if(ret>0)
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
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
		public bool Update(garsavan.Entity.EntYbLonginInfo entity)
		{
			 bool result = false;
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Follows the same flow as Add, but with the EDIT action, and returns true only
                // when one or more rows change.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "EDIT", "YbLonginInfo", out parameters);
                try
                {
                    var ret = garsavan.Utility.DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (ret > 0)
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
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
		public bool Delete(garsavan.Entity.EntYbLonginInfo entity)
		{
			bool result = false;
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Follows the same flow as Add, but with the DEL action; a null ChangeProperty,
                // zero affected rows or an exception all give false.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "DEL", "YbLonginInfo", out parameters);
                try
                {
                    var ret = garsavan.Utility.DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (ret > 0)
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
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
		public garsavan.Entity.EntYbLonginInfo GetEntity(string userName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbLonginInfo ");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			List<garsavan.Utility.SqlMetaData> parList = new List<garsavan.Utility.SqlMetaData>() { new garsavan.Utility.SqlMetaData("@userName", DbType.String, true) };
			parList[0].ColValue = userName;
			// The entity is created before the query but is returned only when a row is found;
			// otherwise the method returns null.
			garsavan.Entity.EntYbLonginInfo model = new garsavan.Entity.EntYbLonginInfo();
			DataTable dt = null;
			try
			{
				dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString(),garsavan.Utility.DbHelper.CreateParameter(parList));
			}
			catch (Exception ex)
			{
				// Rethrows, so query errors reach the caller here, whereas Add, Update and Delete
				// turn them into false.
				throw;
			}
			// Only the first row is read; each column is copied only when it is not DBNull, so a
			// NULL column leaves that property at whatever value a new EntYbLonginInfo holds.
			if(dt != null && dt.Rows.Count > 0)
			{
				 if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				 {
					  model.UserName= Convert.ToString(dt.Rows[0]["UserName"]);
				 }
				 if(!Convert.IsDBNull(dt.Rows[0]["Ip"]))
				 {
					  model.Ip= Convert.ToString(dt.Rows[0]["Ip"]);
				 }
				 if(!Convert.IsDBNull(dt.Rows[0]["LoginDate"]))
				 {
					  model.LoginDate= Convert.ToDateTime(dt.Rows[0]["LoginDate"]);
				 }
				  // The table is disposed only on the path that found a row.
				  dt.Dispose();
				 return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<garsavan.Entity.EntYbLonginInfo> GetList(int intTop , string strWhere, string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop limits the rows with TOP; for example 10 gives "select top 10 * ",
			// while 0 or a negative value returns every row.
			if (intTop > 0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbLonginInfo ");
			if(!string.IsNullOrEmpty( strWhere))
			{
			  // strWhere and strOrderBy are appended as raw SQL after the keywords added here, so
			  // callers pass only the condition or the column list without "where" or "order by".
			  strSql.Append(" where "+strWhere);
			}
			if(!string.IsNullOrEmpty( strOrderBy))
			{
			   strSql.Append(" order by "+strOrderBy);
			}
			List<garsavan.Entity.EntYbLonginInfo> result = new List<garsavan.Entity.EntYbLonginInfo>();
		    using (var reader = garsavan.Utility.DbHelper.ExecuteReader(strSql.ToString()))
			{
				while(reader.Read())
				{
					garsavan.Entity.EntYbLonginInfo model = new garsavan.Entity.EntYbLonginInfo();
					  // Columns are read by position, so this mapping relies on select * returning
					  // UserName, Ip and LoginDate in that order.
					  if(!Convert.IsDBNull(reader.GetValue(0)))
					  {
						  model.UserName= reader.GetString(0);
					  }
					  if(!Convert.IsDBNull(reader.GetValue(1)))
					  {
						  model.Ip= reader.GetString(1);
					  }
					  if(!Convert.IsDBNull(reader.GetValue(2)))
					  {
						  model.LoginDate= reader.GetDateTime(2);
					  }
					result.Add(model);
				}
				reader.Close();
			}
			return result;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<garsavan.Entity.EntYbLonginInfo> GetListBySP(string sortField,int pagesize,int page,out  long total,int orderby,string strWhere)
		{
			 // Collects the seven inputs for the "pagination" stored procedure: table name, field
			 // list "*", sort field, page size, page index, order type and where text.
			 List<garsavan.Utility.SqlMetaData> proListData = new List<garsavan.Utility.SqlMetaData>();
			 garsavan.Utility.SqlMetaData proData = new garsavan.Utility.SqlMetaData("@tblname",@"YbLonginInfo",DbType.String,false);
			 proListData.Add(proData);

			 proData = new garsavan.Utility.SqlMetaData("@strGetFields", @"*", DbType.String, false);
			 proListData.Add(proData);
			 
			 proData = new garsavan.Utility.SqlMetaData("@fldName",@sortField,DbType.String,false);
			 proListData.Add(proData);
						 
			 proData = new garsavan.Utility.SqlMetaData("@PageSize",@pagesize,DbType.Int32,false);
			 proListData.Add(proData);
			 
			 proData = new garsavan.Utility.SqlMetaData("@PageIndex",@page,DbType.Int32,false);
			 proListData.Add(proData);
						  
			 proData = new garsavan.Utility.SqlMetaData("@OrderType",@orderby,DbType.Int32,false);
			 proListData.Add(proData);
						   
			 proData = new garsavan.Utility.SqlMetaData("@strWhere",@strWhere,DbType.String,false);
			 proListData.Add(proData);
			 
			List<garsavan.Entity.EntYbLonginInfo> result = new List<garsavan.Entity.EntYbLonginInfo>();
			using (var reader = garsavan.Utility.DbHelper.ExecuteReader("pagination",CommandType.StoredProcedure, garsavan.Utility.DbHelper.CreateParameter(proListData)))
			{
				// total starts at 0 so the out parameter is assigned even when the reader returns
				// nothing.
				total = 0;
				while(reader.Read())
				{
					garsavan.Entity.EntYbLonginInfo model = new garsavan.Entity.EntYbLonginInfo();
					 
					  if(!Convert.IsDBNull(reader.GetValue(0)))
					  {
						  model.UserName= reader.GetString(0);
					  }
					  if(!Convert.IsDBNull(reader.GetValue(1)))
					  {
						  model.Ip= reader.GetString(1);
					  }
					  if(!Convert.IsDBNull(reader.GetValue(2)))
					  {
						  model.LoginDate= reader.GetDateTime(2);
					  }
					result.Add(model);
				}
				// The row total comes from the first column of the first row of a second result
				// set and is read as Int32; if no second result set or row exists, total stays 0.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						total = reader.GetInt32(0);
					}
				}
				reader.Close();
			}
			return result;
		}
		/// <summary>
		/// 查询一个对象实体
		/// </summary>
		public garsavan.Entity.EntYbLonginInfo GetEntityByFilter(string strFilter)
		{
			StringBuilder strSql=new StringBuilder();
			// The " where " keyword is always added, so strFilter must hold a non-empty condition.
			strSql.Append("select top 1 * from YbLonginInfo ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));
			garsavan.Entity.EntYbLonginInfo model = new garsavan.Entity.EntYbLonginInfo();
			DataTable dt = null;
			try
			{
				// Exceptions are caught with no action, leaving dt null; a failed query and a
				// filter that matches nothing both return null.
				dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
			}
			catch (Exception ex)
			{
			}
			if(dt == null)
				return null;
			if(dt.Rows.Count > 0)
			{
				 if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				 {
					  model.UserName= Convert.ToString(dt.Rows[0]["UserName"]);
				 }
				 if(!Convert.IsDBNull(dt.Rows[0]["Ip"]))
				 {
					  model.Ip= Convert.ToString(dt.Rows[0]["Ip"]);
				 }
				 if(!Convert.IsDBNull(dt.Rows[0]["LoginDate"]))
				 {
					  model.LoginDate= Convert.ToDateTime(dt.Rows[0]["LoginDate"]);
				 }
				 return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 查询某一个值
		/// </summary>
		/// <param name="strSingle">UserName,Ip,LoginDate</param>
		public string GetSingleValue(string strSingle,string strFilter)
		{
			string result = String.Empty;
			StringBuilder strSql=new StringBuilder();
			// strSingle becomes the select list; for example "Ip" gives "select top 1 Ip from
			// YbLonginInfo".
			strSql.Append(string.Format("select top 1 {0} from YbLonginInfo",strSingle));
			// Only an exact empty string skips the where clause.
			if(strFilter!="")
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}
			DataTable dt = null;
			try
			{
				dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
			}
			catch (Exception ex)
			{
			}
			if(dt != null && dt.Rows.Count > 0)
			{
				// The requested name is upper-cased and compared with the three known columns, so
				// "ip" matches Ip; any other name returns an empty string even when a row comes
				// back.
				if(strSingle.ToUpper()=="USERNAME" && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					 result = dt.Rows[0]["UserName"].ToString();
				}
				if(strSingle.ToUpper()=="IP" && !Convert.IsDBNull(dt.Rows[0]["Ip"]))
				{
					 result = dt.Rows[0]["Ip"].ToString();
				}
				if(strSingle.ToUpper()=="LOGINDATE" && !Convert.IsDBNull(dt.Rows[0]["LoginDate"]))
				{
					 // LoginDate is turned into text with DateTime.ToString, so its format follows
					 // the current culture.
					 result = dt.Rows[0]["LoginDate"].ToString();
				}
			}
			// The result is an empty string on a failed query, when no row comes back, on DBNull
			// or on an unrecognised column name.
			return result.ToString();
		}
		  /// <summary>
		/// 记录数量
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Count(*) from YbLonginInfo ");
			// Unlike GetSingleValue, both null and empty filters skip the where clause here.
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));			
			}
			DataTable dt = null;
			try
			{
				dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
			}
			catch (Exception ex)
			{
				throw;
			}
			if(dt!=null && dt.Rows[0]!= null)
			{
				// The first cell holds Count(*), which is converted to int.
				result = Convert.ToInt32(dt.Rows[0][0]);
			}
			return result;
		}
		#endregion  BasicMethod


		#region  事务处理
		  /// <summary>
		/// 增加事务处理
		/// </summary>
		public DictionaryEntry TAdd(garsavan.Entity.EntYbLonginInfo entity)
		{
			 // When ChangeProperty is null, the returned entry keeps its default null Key and
			 // Value.
			 DictionaryEntry result = new DictionaryEntry();
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if(paravlues != null)
            {
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues,"ADD","YbLonginInfo",out parameters);
                // The key is the SQL followed by "--" and a new GUID; the GUID sits inside a T-SQL
                // line comment, so the key stays valid SQL and is unique for each call, even when
                // two calls build the same statement.
                result.Key = sql+"--"+Guid.NewGuid().ToString();
                result.Value = parameters;
            }     
            return result;
		}

		/// <summary>
		/// 修改事务处理
		/// </summary>
		public DictionaryEntry TUpdate(garsavan.Entity.EntYbLonginInfo entity)
		{
			DictionaryEntry result = new DictionaryEntry();
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Builds the EDIT statement the way TAdd builds its own; the value is the
                // parameter array BuilderSQL returned.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "EDIT", "YbLonginInfo", out parameters);
                result.Key = sql + "--" + Guid.NewGuid().ToString();
                result.Value = parameters;
            }
            return result;
		}

		/// <summary>
		/// 删除事务处理
		/// </summary>
		public DictionaryEntry TDelete(garsavan.Entity.EntYbLonginInfo entity)
		{
			DictionaryEntry result = new DictionaryEntry();
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Builds the DEL statement as a GUID-tagged key paired with its parameters, and
                // nothing is executed here.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "DEL", "YbLonginInfo", out parameters);
                result.Key = sql + "--" + Guid.NewGuid().ToString();
                result.Value = parameters;
            }
            return result;
		}
		#endregion 
	}
}
