/*
 * Reads and writes rows of the YbAffiche table, each with Id, Message, UserName and MessageTime.
 * Entity writes hand the entity's ChangeProperty list to SqlBuilder.BuilderSQL with an "ADD",
 * "EDIT" or "DEL" tag and execute the result through DbHelper. AddAffiche also returns the new
 * identity value, while TAdd, TUpdate and TDelete return the statement and parameters without
 * executing them. Reads either bind the id as a parameter or splice caller-written SQL fragments
 * into the query, and paging uses either an inline ROW_NUMBER query or the "pagination" stored
 * procedure.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.Data.Common;
using garsavan.Utility;
using garsavan.IDAL;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbAffiche
	/// </summary>
	public class YbAfficheDAL:IYbAfficheDAL
	{
		  #region  BasicMethod
		  
		  /// <summary>
          /// 增加一条数据
          /// </summary>
		  public int AddAffiche(garsavan.Entity.EntYbAffiche entity)
          {
		     try{
		          int rows = 0;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   // A null change list skips the database and returns 0.
				   if (sqlMetaData != null)
                   {
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"ADD","YbAffiche",out dbParas);
					   // The appended select runs in the same batch, so scope_identity() reports
					   // the identity created by this insert in this scope. ExecuteScalar returns
					   // that value, which is then converted to int.
					   strSql +=" ; select scope_identity()";
					   rows = Convert.ToInt32(DbHelper.ExecuteScalar(strSql, dbParas));
				   }
                  return rows;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
		 }
         /// <summary>
         /// 获得数据集
         /// </summary>
         public DataSet GetDataSet(string sql)
         {
             return DbHelper.GetDataSet(sql);
         }
         /// <summary>
         /// 执行分页存储过程
         /// </summary>
         /// <param name="startIndex"></param>
         /// <param name="pageSize"></param>
         /// <param name="sortExpress"></param>
         /// <param name="strWhere"></param>
         /// <returns></returns>
         public DataSet GetAffichePaged(int startIndex, int pageSize, string sortExpress, string strWhere)
         {

             // Numbers the rows with ROW_NUMBER ordered by sortExpress, then keeps those numbered
             // after startIndex up to startIndex + pageSize. For example, startIndex 20 and
             // pageSize 10 return rows 21 to 30, and startIndex 0 gives the first page.
             string sql = @" select * from 
                    (
                     select row_number() over(order by " + sortExpress + @") as orderId,
                      [Id],[Message],[UserName],[MessageTime] from 
                     YbAffiche ";

             // strWhere follows the table name directly, so when it filters it must carry its own
             // "where" keyword.
             if (strWhere != "")
             {
                 sql = sql + strWhere;
             }
             sql = sql + @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
             // string.Format fills {0} and {1} across the whole text, so sortExpress and strWhere
             // must not contain braces.
             sql = string.Format(sql, startIndex, pageSize);
             DataSet ds = new DataSet();

             ds = DbHelper.GetDataSet(sql);
             return ds;

         }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAffiche");
			strSql.Append(" where ");
						strSql.Append("id=@id");
						// True when a row with this id exists; the id is bound as the @id
						// parameter.
						List<SqlMetaData> paraMeta=new List<SqlMetaData>()
           				{

             				new SqlMetaData( "@id", System.Data.DbType.String, true),
				  
           				 };
						paraMeta[0].ColValue=id;;
			DbHelper db=new DbHelper();
			bool flag=DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(paraMeta));
            db.Dispose();
            return flag;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(garsavan.Entity.EntYbAffiche entity)
		{
		     try{
		          bool result = false;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   // With a null change list there is nothing to insert, so false is returned
				   // without a database call.
				   if (sqlMetaData != null)
                   {
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"ADD","YbAffiche",out dbParas);
					   
					   try
					   {
						   // True only when the insert affected a row; an exception during
						   // execution becomes false instead of propagating.
						   int rows = DbHelper.ExecuteCommand(strSql, dbParas);
						   if(rows > 0 ) {	result = true; }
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
                catch (Exception ex)
                {
                    throw ex;
                }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(garsavan.Entity.EntYbAffiche entity)
		{
		     try{
		          bool result = false;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   if (sqlMetaData != null)
                   {
				       // Same flow with the "EDIT" tag. It returns false for a null change list,
				       // zero affected rows or an execution error.
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"EDIT","YbAffiche",out dbParas);
					   try
					   {
						   int rows=DbHelper.ExecuteCommand(strSql.ToString(),dbParas);
						   if (rows > 0)
						   {		result = true; }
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
                catch (Exception ex)
                {
                    throw ex;
                }
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(garsavan.Entity.EntYbAffiche entity)
		{
		     try{
		          bool result = false;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   if (sqlMetaData != null)
                   {
				       // Uses the "DEL" tag and returns true only when at least one row was
				       // deleted.
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"DEL","YbAffiche",out dbParas);
					   try
					   {   
						   int rows=DbHelper.ExecuteCommand(strSql.ToString(),dbParas);
                           if (rows > 0)
						   { result = true;}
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
                catch (Exception ex)
                {
                    throw ex;
                }
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public garsavan.Entity.EntYbAffiche GetEntity(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbAffiche ");
			strSql.Append(" where ");
						strSql.Append("id=@id");
						List<SqlMetaData> paraMeta=new List<SqlMetaData>()
           				{

             				new SqlMetaData( "@id", System.Data.DbType.String, true),
				  
           				 };
						paraMeta[0].ColValue=id;
			garsavan.Entity.EntYbAffiche entity=new garsavan.Entity.EntYbAffiche();

			DataTable dt=null;
			// A failing query leaves dt null, so the method returns null just as when no row has
			// this id.
			try
			{
				dt= DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(paraMeta));
				DbHelper  db=new DbHelper();
                db.Dispose();
            }
			catch
			{
				 DbHelper  db=new DbHelper();
                db.Dispose();
			}
			if (dt != null && dt.Rows.Count>0)
			{
				// Only the first row is mapped. Id and MessageTime go through Convert.ToInt64 and
				// Convert.ToDateTime, and NULL columns leave the entity's defaults.
				if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
				{
					entity.Id=Convert.ToInt64(dt.Rows[0]["Id"]);
				}
					//Message
				if (!Convert.IsDBNull(dt.Rows[0]["Message"]))
				{
                    entity.Message = Convert.ToString(dt.Rows[0]["Message"]);
				}
					//UserName
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
				}
					//MessageTime
				if (!Convert.IsDBNull(dt.Rows[0]["MessageTime"]))
				{
                    entity.MessageTime = Convert.ToDateTime(dt.Rows[0]["MessageTime"]);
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
		/// 获得列表
		/// </summary>
		public List<garsavan.Entity.EntYbAffiche> GetList(int intTop, string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop limits the rows; 0 or less returns all of them.
			if (intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbAffiche ");
			// strWhere and strOrderBy are inserted after " where " and " order by " exactly as
			// written.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			if (!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by "+strOrderBy);
			}
		
            List<garsavan.Entity.EntYbAffiche> list = new List<garsavan.Entity.EntYbAffiche>();
            using (System.Data.Common.DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
			{
				while(reader.Read())
				{
					
					garsavan.Entity.EntYbAffiche entity = new garsavan.Entity.EntYbAffiche();

					// Ordinals 0 to 3 must be Id, Message, UserName and MessageTime in that order.
					// The typed getters also need Id to come back as a 64-bit integer and
					// MessageTime as a date/time.
					if (!Convert.IsDBNull(reader.GetValue(0)))
					{
						entity.Id=reader.GetInt64(0);
					}
					if (!Convert.IsDBNull(reader.GetValue(1)))
					{
						entity.Message=reader.GetString(1);
					}
					if (!Convert.IsDBNull(reader.GetValue(2)))
					{
						entity.UserName=reader.GetString(2);
					}
					if (!Convert.IsDBNull(reader.GetValue(3)))
					{
						entity.MessageTime=reader.GetDateTime(3);
					}
				
					list.Add(entity);
				}
				reader.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
            }

			return list;
		}
        /// <summary>
        /// Calls the "pagination" stored procedure for YbAffiche. The first result set gives the
        /// page rows, mapped by position, and an optional second result set gives the total count.
        /// </summary>
        public List<garsavan.Entity.EntYbAffiche> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> paraMeta = new List<SqlMetaData>()
           {
             new SqlMetaData("@tblname",  "YbAffiche", System.Data.DbType.String, false),
             new SqlMetaData("@strGetFields",  "*", System.Data.DbType.String, false),
             new SqlMetaData("@fldName",  sortField, System.Data.DbType.String, false),
             new SqlMetaData("@PageSize",  pagesize, System.Data.DbType.Int32, false),
             new SqlMetaData("@PageIndex", page, System.Data.DbType.Int32, false),
             new SqlMetaData("@OrderType", orderby, System.Data.DbType.Int32, false), 
             new SqlMetaData("@strWhere", strWhere, System.Data.DbType.String, false),
           };

            List<garsavan.Entity.EntYbAffiche> list = new List<garsavan.Entity.EntYbAffiche>();
            using (System.Data.Common.DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(paraMeta)))
            {
                // total stays 0 when no second result set or row is returned.
                total = 0;
                while (reader.Read())
                {

                    garsavan.Entity.EntYbAffiche entity = new garsavan.Entity.EntYbAffiche();

                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entity.Id = reader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entity.Message = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        entity.UserName = reader.GetString(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        entity.MessageTime = reader.GetDateTime(3);
                    }

                    list.Add(entity);
                }
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        // The count is read as Int32 and widened to the long out parameter.
                        total = reader.GetInt32(0);
                    }

                }
                reader.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            return list;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public garsavan.Entity.EntYbAffiche GetEntityByFilter(string strFilter)
        {
            // strFilter is appended after " where " as a complete condition with no parameters,
            // and top 1 keeps only the first matching row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbAffiche ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            garsavan.Entity.EntYbAffiche entity = new garsavan.Entity.EntYbAffiche();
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
                db.Dispose();
            }
            // Returns null both when the query fails and when nothing matches.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    entity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                //Message
                if (!Convert.IsDBNull(dt.Rows[0]["Message"]))
                {
                    entity.Message = Convert.ToString(dt.Rows[0]["Message"]);
                }
                //UserName
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                //MessageTime
                if (!Convert.IsDBNull(dt.Rows[0]["MessageTime"]))
                {
                    entity.MessageTime = Convert.ToDateTime(dt.Rows[0]["MessageTime"]);
                }

                return entity;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取单一值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle names the selected column and also decides which one is read back. Only
            // Id, Message, UserName and MessageTime, in any letter case, are recognised; any other
            // name yields an empty string.
            string val = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbAffiche", strSingle));
            // Without a filter no where keyword is added, and the first row of the whole table is
            // used.
            if (strFilter != "")
            {
                strSql.Append(" where ");
            }
            strSql.Append(string.Format("{0}", strFilter));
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
                db.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {

                // For strSingle "id", ToUpper gives "ID", so the first row's Id comes back as
                // text: 42 becomes "42".
                if ("ID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    {
                        val = dt.Rows[0]["Id"].ToString();
                    }
                }
                if ("MESSAGE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Message"]))
                    {
                        val = dt.Rows[0]["Message"].ToString();
                    }
                }
                if ("USERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    {
                        val = dt.Rows[0]["UserName"].ToString();
                    }
                }
                // MessageTime is turned into text with DateTime.ToString, so its format follows
                // the current culture.
                if ("MESSAGETIME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["MessageTime"]))
                    {
                        val = dt.Rows[0]["MessageTime"].ToString();
                    }
                }

            }
            return val.ToString();

        }
        /// <summary>
        /// 取得记录总数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int val = 0;
            StringBuilder strSql = new StringBuilder();
            // The where keyword is added only for a non-empty filter; without one every row is
            // counted.
            strSql.Append("select Count(*) from YbAffiche ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
            }

            strSql.Append(string.Format("{0}", strFilter));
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
                db.Dispose();
            }
            // dt stays null if the count query fails, leaving the result at 0.
            if (dt != null && dt.Rows[0] != null)
            {
                val = Convert.ToInt32(dt.Rows[0][0]);
            }
            return val;

        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DictionaryEntry TAdd(garsavan.Entity.EntYbAffiche entity)
        {
            // Packages the insert instead of running it: Key is the SQL plus "--" and a fresh
            // GUID, and Value is the parameter array.
            DictionaryEntry sqlEntity = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParas = null;
            if (sqlMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(sqlMetaData, "ADD", "YbAffiche", out dbParas);
                // The GUID sits in a SQL line comment, so it leaves the statement unchanged but
                // keeps the keys of identical statements distinct.
                sqlEntity.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                sqlEntity.Value = dbParas;
            }
            // A null change list returns an entry whose Key and Value are both null.
            return sqlEntity;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DictionaryEntry TUpdate(garsavan.Entity.EntYbAffiche entity)
        {
            DictionaryEntry sqlEntity = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParas = null;
            if (sqlMetaData != null)
            {
                // Same packing, here for the "EDIT" statement; the entry stays empty when there is
                // no change list.
                strSql = SqlBuilder.BuilderSQL(sqlMetaData, "EDIT", "YbAffiche", out dbParas);
                sqlEntity.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                sqlEntity.Value = dbParas;
            }
            return sqlEntity;

        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DictionaryEntry TDelete(garsavan.Entity.EntYbAffiche entity)
        {
            DictionaryEntry sqlEntity = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParas = null;
            if (sqlMetaData != null)
            {
                // Same packing, here for the "DEL" statement.
                strSql = SqlBuilder.BuilderSQL(sqlMetaData, "DEL", "YbAffiche", out dbParas);
                sqlEntity.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                sqlEntity.Value = dbParas;
            }

            return sqlEntity;

        }

		#endregion  BasicMethod
		}
}
