/*
 * Reads and writes rows of the YbInformation table as EntYbInformation objects, using static
 * DbHelper calls and SqlBuilder. Add, Update and Delete turn the entity's ChangeProperty list into
 * SQL text plus parameters, using the keyword "ADD", "EDIT" or "DEL", and run it straight away.
 * TAdd, TUpdate and TDelete build the same text and parameters but do not run them; they return
 * both in a DictionaryEntry. The read methods build select text and copy the columns Id,
 * FromUserName, ToUserName, Message, MessageState and MessageTime into a new entity, skipping
 * DBNull values. The class keeps no fields, so each call stands alone.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using garsavan.Entity;
using garsavan.IDAL;
using System.Text;
using System.Collections.Generic;
using garsavan.Utility;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbInformationDAL
	/// </summary>
	public class YbInformationDAL : IYbInformationDAL
	{
		/// <summary>
        /// 获取泛型对象DataSet
		/// </summary>
		public DataSet GetDataSet(string sql)
		{
			// Passes the caller's complete SQL text through unchanged, with no parameters.
			return DbHelper.GetDataSet(sql);
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(long id)
		{
			// Builds "select count(1) from YbInformation where id=@id" and binds id as the only
			// parameter, so the answer depends on how many rows carry that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbInformation");
			strSql.Append(" where ");
			strSql.Append("id=@id");
List<SqlMetaData> spars=new List<SqlMetaData>()
                        {
                          new SqlMetaData("@id",DbType.String,true)
                          ,
                        };
                        // The constructor used above takes no value, so the id is assigned
                        // afterwards to the only entry, index 0.
                        spars [0].ColValue=id;
			bool result=DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(spars));
			// Creates a DbHelper and disposes it at once, with nothing else used from it; the read
			// methods below repeat this pattern after each query.
			var dal=new DbHelper();
			dal.Dispose();
			return result;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbInformation entity)
        {
           // Starts false, so every path that does not reach rows > 0 returns false.
           bool result = false;
           String strSql = string.Empty;
           // ChangeProperty holds the column entries recorded on the entity, and only these go
           // into the generated statement.
           List<SqlMetaData> clst = entity.ChangeProperty;
           DbParameter[] parlist = null;
           //更改属性集合为不为空
           if (clst != null)
           {
               // "ADD" tells SqlBuilder which kind of statement to build; parlist comes back
               // through out, matched to the text.
               strSql = SqlBuilder.BuilderSQL(clst, "ADD", "YbInformation", out parlist);
                try
		        {
				   // Any exception from the command is caught below and reported only as false, so
				   // a caller sees the same result for a failed statement as for zero affected
				   // rows.
				   int rows = DbHelper.ExecuteCommand(strSql, parlist);
                   if (rows > 0)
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
               // A null ChangeProperty returns false without touching the database.
               result = false;
           }
           return result;
 		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbInformation entity)
        {
            bool result = false;
            String strSql = string.Empty;
            List<SqlMetaData> clst = entity.ChangeProperty;
            DbParameter[] parlist = null;
            //更改属性集合为不为空
            if (clst != null)
            {
                // Same flow as Add with the "EDIT" keyword; which columns become the match
                // condition is decided by SqlBuilder from the ChangeProperty entries.
                strSql = SqlBuilder.BuilderSQL(clst, "EDIT", "YbInformation", out parlist);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parlist);
                    // For example, an update that matches no row affects 0 rows and returns false,
                    // even though no error occurred.
                    if (rows > 0)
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbInformation entity)
        {
            bool result = false;
            String strSql = string.Empty;
            List<SqlMetaData> clst = entity.ChangeProperty;
            DbParameter[] parlist = null;
            //更改属性集合为不为空
            if (clst!=null)
            {
                // Delete also works from ChangeProperty rather than from an id argument, so the
                // entity must carry the entries SqlBuilder needs for "DEL".
                strSql = SqlBuilder.BuilderSQL(clst, "DEL", "YbInformation", out parlist);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parlist);
                    if (rows > 0)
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
		public EntYbInformation GetEntity(long id)
		{
			
			// Selects every column of the row whose id equals the argument, bound as @id the same
			// way as in Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbInformation ");
			strSql.Append(" where ");
			strSql.Append("id=@id");
List<SqlMetaData> spars=new List<SqlMetaData>()
                        {
                          new SqlMetaData("@id",DbType.String,true)
                          ,
                        };
                        spars [0].ColValue=id;
			// Created before the query but returned only when a row comes back.
			EntYbInformation entity=new EntYbInformation();
            DataTable ds = null;
			// If the query throws, ds stays null and the method returns null instead of
			// rethrowing.
			try
			{
                 ds = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(spars));
                 DbHelper db = new DbHelper();
                 db.Dispose();	
			}
			catch
			{
                 DbHelper db = new DbHelper();
                 db.Dispose();
			}
			// Only the first row is used, even if several rows share the id.
			if(ds !=null && ds.Rows.Count > 0)
			{
																												// Columns are read by name, and each is guarded
																												// against DBNull, so a null column leaves that
																												// property at its default.
																												if(!Convert.IsDBNull(ds.Rows[0]["Id"]))
				{
					entity.Id=Convert.ToInt64(ds.Rows[0]["Id"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["FromUserName"]))
				{
					entity.FromUserName=Convert.ToString(ds.Rows[0]["FromUserName"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["ToUserName"]))
				{
					entity.ToUserName=Convert.ToString(ds.Rows[0]["ToUserName"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["Message"]))
				{
					entity.Message=Convert.ToString(ds.Rows[0]["Message"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["MessageState"]))
				{
					entity.MessageState=Convert.ToBoolean(ds.Rows[0]["MessageState"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["MessageTime"]))
				{
					entity.MessageTime=Convert.ToDateTime(ds.Rows[0]["MessageTime"]);
				}
																						
				// The table is disposed before the entity is returned, because the entity already
				// holds copies of the needed values.
				ds.Dispose();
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
		public List<EntYbInformation> GetList(int intTop,string strWhere,string strOrderBy)
		{
		    StringBuilder stn = new StringBuilder();
		    if (intTop > 0)
		    {
				// Example: intTop 10, strWhere "MessageState=0" and strOrderBy "MessageTime desc"
				// give "select top 10 *  from YbInformation  where MessageState=0 order by
				// MessageTime desc"; both strings are appended as raw SQL.
				stn.Append(string.Format("select top {0} * ", intTop));
		    }
		    else
		    {
				// An intTop of zero or less adds no top clause, so every matching row is read.
				stn.Append("select * ");
		    }
			stn.Append(" from YbInformation ");
		    //有过滤条件时
		    if (!string.IsNullOrEmpty(strWhere))
		    {
				stn.Append(" where "+strWhere);
		    }
		    //有排序条件时
		    if (!string.IsNullOrEmpty(strOrderBy))
		    {
				stn.Append(" order by "+strOrderBy);
		    }
            List<EntYbInformation> lst = new List<EntYbInformation>();
		    using (DbDataReader dr = DbHelper.ExecuteReader(stn.ToString()))
		    {			
				// Columns are read by ordinal 0 to 5, so "select *" must return Id, FromUserName,
				// ToUserName, Message, MessageState and MessageTime in that order; the typed
				// getters such as GetInt64 throw rather than convert if a column type differs.
				while(dr.Read())
				{
					EntYbInformation entity = new EntYbInformation();
					if (!Convert.IsDBNull(dr.GetValue(0)))
					{
						entity.Id = dr.GetInt64(0);
					}
					if (!Convert.IsDBNull(dr.GetValue(1)))
					{
						entity.FromUserName = dr.GetString(1);
					}
					if (!Convert.IsDBNull(dr.GetValue(2)))
					{
						entity.ToUserName = dr.GetString(2);
					}
					if (!Convert.IsDBNull(dr.GetValue(3)))
					{
						entity.Message = dr.GetString(3);
					}
					if (!Convert.IsDBNull(dr.GetValue(4)))
					{
						entity.MessageState = dr.GetBoolean(4);
					}
					if (!Convert.IsDBNull(dr.GetValue(5)))
					{
						entity.MessageTime = dr.GetDateTime(5);
					}
					lst.Add(entity);
				}
                // Closed explicitly inside the using block; the using still disposes the reader if
                // mapping throws part way.
                dr.Close();
                DbHelper db = new DbHelper();				
                db.Dispose();							
		    }
		    // Returns an empty list, never null, when no row matches.
		    return lst;
		}
		/// <summary>
        /// 获取对象集合
		/// </summary>
		public List<EntYbInformation> GetListBySP(string sortField,int pagesize, int page,out long total,int orderby,string strWhere)
		{  
		   // Parameters for the stored procedure "pagination": the table name, "*" as the field
		   // list, the sort field, page size, page index, order type and a where text. How orderby
		   // values and the page index base are read is decided by the procedure.
		   List<SqlMetaData> spars=new List<SqlMetaData>()
                            {
                                new SqlMetaData("@tblname","YbInformation",DbType.String,false),
                                new SqlMetaData("@strGetFields", "*",DbType.String,false),
                                new SqlMetaData("@fldName", sortField,DbType.String,false),
                                new SqlMetaData("@PageSize", pagesize,DbType.Int32,false),
                                new SqlMetaData("@PageIndex", page,DbType.Int32,false),
                                new SqlMetaData("@OrderType", orderby,DbType.Int32,false),
                                new SqlMetaData("@strWhere", strWhere,DbType.String,false)
                            };
            List<EntYbInformation> lst = new List<EntYbInformation>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(spars)))
            {
               
                // Assigned before reading so the out parameter has a value even when no count
                // result set follows.
                total = 0;
                // The first result set holds the page rows, mapped by ordinal exactly as in
                // GetList.
                while (dr.Read())
                {
                    EntYbInformation entity = new EntYbInformation();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.FromUserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.ToUserName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.Message = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.MessageState = dr.GetBoolean(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.MessageTime = dr.GetDateTime(5);
                    }
                    lst.Add(entity);
                }
                // A second result set, if present, is expected to hold the total count in column
                // 0; it is read with GetInt32 and widened to long.
                if (dr.NextResult())
                {
                    if (dr.Read())
                    {
                        // Store Total Count
                        total = dr.GetInt32(0);
                    }
                }
                dr.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            return lst;
		}

        /// <summary>
        /// 根据条件查询获得对象
        /// </summary>
        public EntYbInformation GetEntityByFilter(string strFilter)
        { 
            
            StringBuilder strSql = new StringBuilder();
            // "top 1" keeps only the first match, and with no order by clause the database picks
            // which row that is.
            strSql.Append("select top 1 * from YbInformation ");
            strSql.Append(" where ");
            // strFilter becomes the whole where condition as raw SQL text, for example
            // "FromUserName='a'".
            strSql.Append(string.Format("{0}", strFilter));
            EntYbInformation entity = new EntYbInformation();
            DataTable ds = null;
            try
            {
                // Runs without parameters, so any values must already be written into strFilter.
                ds = DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }
			if (ds != null && ds.Rows.Count > 0)
			{
																												// Maps the single row by column name with the same
																												// DBNull guards as GetEntity.
																												if(!Convert.IsDBNull(ds.Rows[0]["Id"]))
				{
					entity.Id=Convert.ToInt64(ds.Rows[0]["Id"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["FromUserName"]))
				{
					entity.FromUserName=Convert.ToString(ds.Rows[0]["FromUserName"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["ToUserName"]))
				{
					entity.ToUserName=Convert.ToString(ds.Rows[0]["ToUserName"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["Message"]))
				{
					entity.Message=Convert.ToString(ds.Rows[0]["Message"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["MessageState"]))
				{
					entity.MessageState=Convert.ToBoolean(ds.Rows[0]["MessageState"]);
				}
																																				if(!Convert.IsDBNull(ds.Rows[0]["MessageTime"]))
				{
					entity.MessageTime=Convert.ToDateTime(ds.Rows[0]["MessageTime"]);
				}
																						
                return entity;
			}
			else
			{
				return null; //查询操作不返回异常 
			}
        }
        /// <summary>
        /// 根据条件获得单个值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // Stays empty unless a recognised column name is asked for and its value is not null.
            string result = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is the select list; for example "message" with filter "Id=5" gives "select
            // top 1 message from YbInformation where Id=5".
            strSql.Append(string.Format("select top 1 {0} from YbInformation",strSingle));
            //有过滤条件时
            if (strFilter != "")
            {
                // An empty filter string skips the where clause and takes the first row of the
                // whole table.
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }
			if (ds != null && ds.Rows.Count > 0)
			{
                // strSingle is upper-cased and compared with each of the six column names, and the
                // value is then read by that name; "message" matches "MESSAGE" and returns the
                // Message text. Any other select list, such as an expression, matches none and
                // returns the empty string.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Id"]))
				{
					result = ds.Rows[0]["Id"].ToString();
				}
                if ("FROMUSERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["FromUserName"]))
				{
					result = ds.Rows[0]["FromUserName"].ToString();
				}
                if ("TOUSERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["ToUserName"]))
				{
					result = ds.Rows[0]["ToUserName"].ToString();
				}
                if ("MESSAGE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Message"]))
				{
					result = ds.Rows[0]["Message"].ToString();
				}
                if ("MESSAGESTATE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["MessageState"]))
				{
					result = ds.Rows[0]["MessageState"].ToString();
				}
                if ("MESSAGETIME" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["MessageTime"]))
				{
					result = ds.Rows[0]["MessageTime"].ToString();
				}
			}
			
			// result is already a string, so the call returns the same text.
			return result.ToString();
        }
        /// <summary>
        /// 根据条件获得记录数 
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // Count(*) always returns exactly one row, which is why the code below reads row 0
            // directly.
            strSql.Append("select Count(*) from YbInformation ");
            // A null or empty filter counts every row of the table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            // If the query threw, ds stays null and the count returned is 0.
            if (ds != null)
            { 
               if(ds.Rows[0]!=null)
               {
                  // The count sits in the first column of the first row; for example 42 matching
                  // rows return 42.
                  result = System.Convert.ToInt32(ds.Rows[0][0]);
               }
			}
            return result;
        }
        #endregion 
        #region 事务
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public DictionaryEntry TAdd(EntYbInformation entity)
        {
            // Builds the insert without running it, so the caller can run several entries together
            // later.
            DictionaryEntry trans = new DictionaryEntry(); 
            // If ChangeProperty is null, the entry comes back with a null Key and a null Value, so
            // callers must check before using it.
            trans.Value = null;
            String strSql = string.Empty;
            List<SqlMetaData> clst = entity.ChangeProperty;
            DbParameter[] parlist = null;
            //更改属性集合为不为空
            if (clst != null)
            {
                strSql = SqlBuilder.BuilderSQL(clst, "ADD", "YbInformation", out parlist);
                // The key is the SQL text plus "--" and a new Guid; in SQL the suffix is a line
                // comment, so it does not change the statement, and two identical statements still
                // get distinct keys.
                trans.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                // The Value carries the parameter array that matches the SQL text in the Key.
                trans.Value = parlist;  
            } 
            return trans;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public DictionaryEntry TUpdate(EntYbInformation entity)
        {
            DictionaryEntry trans = new DictionaryEntry(); 
            trans.Value = null;
            String strSql = string.Empty;
            List<SqlMetaData> clst = entity.ChangeProperty;
            DbParameter[] parlist = null;
            //更改属性集合为不为空
            if (clst != null)
            {
                // Same packing as TAdd with the "EDIT" keyword; nothing is sent to the database
                // here.
                strSql = SqlBuilder.BuilderSQL(clst, "EDIT", "YbInformation", out parlist);
                trans.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                trans.Value = parlist;
            }
            return trans;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public DictionaryEntry TDelete(EntYbInformation entity)
        {
            DictionaryEntry trans = new DictionaryEntry(); 
            trans.Value = null;
            String strSql = string.Empty;
            List<SqlMetaData> clst = entity.ChangeProperty;
            DbParameter[] parlist = null;
            //更改属性集合为不为空
            if (clst != null)
            {
                // Same packing as TAdd with the "DEL" keyword; the Guid suffix keeps repeated
                // deletes distinct.
                strSql = SqlBuilder.BuilderSQL(clst, "DEL", "YbInformation", out parlist);
                trans.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                trans.Value = parlist;
            }
            return trans;
        }
		#endregion 
	}
}
