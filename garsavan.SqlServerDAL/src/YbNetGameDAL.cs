/*
 * Reads and writes rows of the YbNetGame table, keyed by the single value netGameId, as
 * EntYbNetGame objects with five columns: NetGameId, GameName, AreaName, ServerName and Remark.
 * Key lookups bind netGameId as a parameter. The list, filter, single-value and count queries
 * insert caller-supplied SQL text directly. Writes hand the entity's ChangeProperty list to
 * SqlBuilder.BuilderSQL and either execute the statement (Add, Update, Delete) or return it with
 * its parameters as a DictionaryEntry for later batched execution (TAdd, TUpdate, TDelete).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using garsavan.IDAL;
using garsavan.Entity;
using System.Data;
using garsavan.Utility;
using System.Data.Common;


namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// Keeps no fields; each call assembles its SQL and parameters from scratch and goes through
	/// DbHelper's static members.
	/// </summary>
	public class YbNetGameDAL:IYbNetGameDAL
	{
    /// <summary>
        /// 获取DataSet
        /// </summary>
        /// <param name="sql">要执行的sql语句</param>
        /// <returns></returns>
    public System.Data.DataSet GetDataSet(string sql)
    {
        // Passes the SQL text through unchanged; any database error propagates to the caller.
        return DbHelper.GetDataSet(sql);
    }
		public bool Exists(Int64 netGameId)
		{		
			StringBuilder strSql=new StringBuilder();
			// The count query returns one row, and DbHelper.Exists turns it into true or false for
			// the given id.
			strSql.Append("select count(1) from YbNetGame");
			strSql.Append(" where ");
												strSql.Append("netGameId=@netGameId");
													


			List<SqlMetaData> listSqlMd=new List<SqlMetaData>(); 
			// The value is set afterwards through index 0, so this must stay the only and first
			// entry in the list.
			listSqlMd.Add(new SqlMetaData("@netGameId",DbType.String,true));

			listSqlMd[0].ColValue=netGameId;

			bool Exists= garsavan.Utility.DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(listSqlMd));
			garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			dbHelper.Dispose();
			return Exists;
		}
		
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbNetGame entity)
		{
			// Returns true only if the statement touches at least one row; a null ChangeProperty
			// list gives false without a database call.
			bool result=false;
			string SQLString = String.Empty;
			List<SqlMetaData> colList=entity.ChangeProperty;
			DbParameter[] parameters=null;
			if (colList != null)
			{
				// ADD mode makes BuilderSQL produce the statement for the changed columns and
				// return its parameters through out.
				SQLString= SqlBuilder.BuilderSQL(colList,"ADD","YbNetGame",out parameters);
				try
				{
					int rows = DbHelper.ExecuteCommand(SQLString.ToString(),parameters);
					if (rows > 0)
					{
						result = true;
					}                
				}
				catch
				{
				    // An exception is turned into false, so a failed command and a zero-row result
				    // look the same to the caller.
				    result = false;	   
				}

			}
			else
			{
				result=false;
			}
			return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbNetGame entity)
		{
			// Same flow as Add, but in EDIT mode.
			bool result=false;
			string SQLString = String.Empty;
			List<SqlMetaData> colList=entity.ChangeProperty;
			DbParameter[] parameters=null;
			if (colList != null)
			{
				SQLString= SqlBuilder.BuilderSQL(colList,"EDIT","YbNetGame",out parameters);
				try
				{
					int rows = DbHelper.ExecuteCommand(SQLString.ToString(),parameters);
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
				result=false;
			}
			return result;
		}
		
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbNetGame entity)
		{
			// Same flow as Add, but in DEL mode; true means at least one row was affected.
			bool result=false;
			string SQLString = String.Empty;
			List<SqlMetaData> colList=entity.ChangeProperty;
			DbParameter[] parameters=null;
			if (colList != null)
			{
				SQLString= SqlBuilder.BuilderSQL(colList,"DEL","YbNetGame",out parameters);
				try
				{
					int rows = DbHelper.ExecuteCommand(SQLString.ToString(),parameters);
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
				result=false;
			}
			return result;
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbNetGame GetEntity(Int64 netGameId)
		{
			
			// Fetches the row whose netGameId equals the argument and copies all five columns into
			// a new entity.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbNetGame ");
			strSql.Append(" where ");
												strSql.Append("netGameId=@netGameId");
													


			List<SqlMetaData> listSqlMd=new List<SqlMetaData>(); 
			listSqlMd.Add(new SqlMetaData("@netGameId",DbType.String,true));

			listSqlMd[0].ColValue=netGameId;

			EntYbNetGame entity=new EntYbNetGame();
			DataTable dt=null;
			try
			{			
			 dt= garsavan.Utility.DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(listSqlMd));	
			 garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			dbHelper.Dispose();
			} 
			catch 
			{
                garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			    dbHelper.Dispose();
			}
			// Both a failed query (dt still null) and an empty result give null.
			if (dt != null && dt.Rows.Count > 0)
			{
				
															// Only the first row is used; DBNull columns leave
															// their properties unset.
															if(!Convert.IsDBNull(dt.Rows[0]["NetGameId"]) ){entity.NetGameId = Convert.ToInt64(dt.Rows[0]["NetGameId"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["GameName"]) ){entity.GameName = Convert.ToString(dt.Rows[0]["GameName"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["AreaName"]) ){entity.AreaName = Convert.ToString(dt.Rows[0]["AreaName"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["ServerName"]) ){entity.ServerName = Convert.ToString(dt.Rows[0]["ServerName"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["Remark"]) ){entity.Remark = Convert.ToString(dt.Rows[0]["Remark"]);}
																
												

				dt.Dispose();
				return entity;
			}
			return null;
		}
		
		
		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		public  List<EntYbNetGame> GetList(int intTop,string strWhere, string strOrderBy)
		{
			// A positive intTop limits the row count, e.g. 5 gives "select top 5 *  from
			// YbNetGame"; zero or a negative value selects all rows.
			StringBuilder strSql=new StringBuilder();
			if(intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbNetGame ");
			// Both fragments are added as plain SQL text, so callers pass predicates like
			// "GameName='a'" and orderings like "NetGameId desc".
			if(!string.IsNullOrEmpty(strWhere))
			{
			 strSql.Append(" where "+strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{
			   strSql.Append(" order by "+strOrderBy);
			}
			List<EntYbNetGame> list=new List<EntYbNetGame>();
			
			using(DbDataReader reader= garsavan.Utility.DbHelper.ExecuteReader(strSql.ToString()))
			{
				while(reader.Read())
				{

					EntYbNetGame entity=new EntYbNetGame();
					
																	
													
					

												// Reading by ordinal ties this to the table's column
												// order: NetGameId, GameName, AreaName, ServerName,
												// Remark.
												if(!Convert.IsDBNull(reader.GetValue(0))){entity.NetGameId = reader.GetInt64(0);}
												if(!Convert.IsDBNull(reader.GetValue(1))){entity.GameName = reader.GetString(1);}
												if(!Convert.IsDBNull(reader.GetValue(2))){entity.AreaName = reader.GetString(2);}
												if(!Convert.IsDBNull(reader.GetValue(3))){entity.ServerName = reader.GetString(3);}
												if(!Convert.IsDBNull(reader.GetValue(4))){entity.Remark = reader.GetString(4);}
												
					list.Add(entity);
				}
				reader.Close();
                garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			    dbHelper.Dispose();
			}
			return list;
		}
		
		
		/// <summary>
		/// 分页得到对象实体列表
		/// </summary>
		public List<EntYbNetGame> GetListBySP(string sortField,int pagesize,int page,out long total,int orderby,string strWhere)
		{
			// Supplies the pagination procedure with table, field list, sort field, page size,
			// page index, order type and filter, in that order.
			List<SqlMetaData> listSqlMd=new List<SqlMetaData>(); 
		    SqlMetaData sqlMd=new SqlMetaData("@tblname","YbNetGame",DbType.String,false); 
			listSqlMd.Add(sqlMd); 
		    sqlMd=new SqlMetaData("@strGetFields","*",DbType.String,false); 
			listSqlMd.Add(sqlMd); 
		    sqlMd=new SqlMetaData("@fldName",sortField,DbType.String,false); 
			listSqlMd.Add(sqlMd); 
		    sqlMd=new SqlMetaData("@PageSize",pagesize,DbType.Int32,false); 
			listSqlMd.Add(sqlMd); 
		    sqlMd=new SqlMetaData("@PageIndex",page,DbType.Int32,false); 
			listSqlMd.Add(sqlMd); 
		    sqlMd=new SqlMetaData("@OrderType",orderby,DbType.Int32,false); 
			listSqlMd.Add(sqlMd); 
		    sqlMd=new SqlMetaData("@strWhere",strWhere,DbType.String,false); 
			listSqlMd.Add(sqlMd); 
		   List<EntYbNetGame> list=new List<EntYbNetGame>();
			
			// The first result set holds the page rows and a second one the total row count.
			using(DbDataReader reader= garsavan.Utility.DbHelper.ExecuteReader("pagination",CommandType.StoredProcedure,DbHelper.CreateParameter(listSqlMd)))
			{
			// Set before the loop so total is 0 if the count result set never appears.
			total=0;
				while(reader.Read())
				{

					EntYbNetGame entity=new EntYbNetGame();
					
																	
													
					

												if(!Convert.IsDBNull(reader.GetValue(0))){entity.NetGameId = reader.GetInt64(0);}
												if(!Convert.IsDBNull(reader.GetValue(1))){entity.GameName = reader.GetString(1);}
												if(!Convert.IsDBNull(reader.GetValue(2))){entity.AreaName = reader.GetString(2);}
												if(!Convert.IsDBNull(reader.GetValue(3))){entity.ServerName = reader.GetString(3);}
												if(!Convert.IsDBNull(reader.GetValue(4))){entity.Remark = reader.GetString(4);}
												
					list.Add(entity);
				}	
				// Reads the count as an int from the second result set; it is then widened into
				// total.
				if (reader.NextResult() && reader.Read()) { total = reader.GetInt32(0); }
				reader.Close();
                garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			    dbHelper.Dispose();
			}
			return list;
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbNetGame GetEntityByFilter(string strFilter)
		{
			
			// Takes one row for an arbitrary predicate; without an order by, which match comes
			// back is up to the server.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select top 1 * from YbNetGame ");
			strSql.Append(" where ");
			// strFilter is used as the entire WHERE condition, so an empty value produces invalid
			// SQL, which is caught and ends in a null return.
			strSql.Append(string.Format("{0}",strFilter));				
													
			EntYbNetGame entity=new EntYbNetGame();
			DataTable dt=null;
			try
			{
			 dt= garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());	
			 garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			dbHelper.Dispose();
			} 
			catch 
			{
                garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			    dbHelper.Dispose();
			}
            // No row or a failed query returns null; otherwise the first row fills the entity.
            if (dt != null && dt.Rows.Count > 0)
            {
            				if(!Convert.IsDBNull(dt.Rows[0]["NetGameId"]) ){entity.NetGameId = Convert.ToInt64(dt.Rows[0]["NetGameId"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["GameName"]) ){entity.GameName = Convert.ToString(dt.Rows[0]["GameName"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["AreaName"]) ){entity.AreaName = Convert.ToString(dt.Rows[0]["AreaName"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["ServerName"]) ){entity.ServerName = Convert.ToString(dt.Rows[0]["ServerName"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["Remark"]) ){entity.Remark = Convert.ToString(dt.Rows[0]["Remark"]);}
				return entity;
			}
			return null;
		}
		
		
		public string GetSingleValue(string strSingle,string strFilter)
		{
			var result=string.Empty;
			
			StringBuilder strSql=new StringBuilder();

			// strSingle goes into the select list verbatim; an empty strFilter skips the where
			// clause.
			strSql.Append(string.Format("select top 1 {0} from YbNetGame",strSingle));
			if (strFilter != "")
			{
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));}				
													

			DataTable dt=null;
			try
			{
			 dt= garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
			 garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			dbHelper.Dispose();
			} 
			catch 
			{
                garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			    dbHelper.Dispose();
			}

            if (dt != null && dt.Rows.Count > 0)
            {
				// Each branch copies the value only when strSingle names its column, ignoring
				// case; for example "gamename" matches "GAMENAME", while any other expression
				// leaves the result as an empty string.
				if ("NETGAMEID" == strSingle.ToUpper())
				{
				if(!Convert.IsDBNull(dt.Rows[0]["NetGameId"]) ){result= dt.Rows[0]["NetGameId"].ToString();}
				}
				if ("GAMENAME" == strSingle.ToUpper())
				{
				if(!Convert.IsDBNull(dt.Rows[0]["GameName"]) ){result= dt.Rows[0]["GameName"].ToString();}
				}
				if ("AREANAME" == strSingle.ToUpper())
				{
				if(!Convert.IsDBNull(dt.Rows[0]["AreaName"]) ){result= dt.Rows[0]["AreaName"].ToString();}
				}
				if ("SERVERNAME" == strSingle.ToUpper())
				{
				if(!Convert.IsDBNull(dt.Rows[0]["ServerName"]) ){result= dt.Rows[0]["ServerName"].ToString();}
				}
				if ("REMARK" == strSingle.ToUpper())
				{
				if(!Convert.IsDBNull(dt.Rows[0]["Remark"]) ){result= dt.Rows[0]["Remark"].ToString();}
				}
				
			}
            return result.ToString();
		}
		
		
		
		
		
		
		
		public int GetRecordCount(string strFilter)
		{						
			int result=0;
			StringBuilder strSql=new StringBuilder();
			// Without a filter this counts every row of YbNetGame.
			strSql.Append("select Count(*) from YbNetGame ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}
			DataTable dt=null;
			try
			{
			 dt= garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
			 garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			dbHelper.Dispose();
			} 
			catch 
			{
                garsavan.Utility.DbHelper dbHelper = new garsavan.Utility.DbHelper();
			    dbHelper.Dispose();
			}
			// The count query returns a single row, so Rows[0][0] is the total; a query that threw
			// leaves dt null and the method returns 0.
			if (dt != null && dt.Rows[0] != null)
			{
				result = Convert.ToInt32(dt.Rows[0][0]);
			}
			return result;
		}
		
		
			/// <summary>
		/// 获得一条事务对象
		/// </summary>
		public System.Collections.DictionaryEntry TAdd(EntYbNetGame entity)
		{
			// Prepares an ADD statement without running it; when ChangeProperty is null the
			// returned entry has null Key and Value.
			System.Collections.DictionaryEntry de=new System.Collections.DictionaryEntry();
			string SQLString = String.Empty;
			List<SqlMetaData> colList=entity.ChangeProperty;
			DbParameter[] parameters=null;
			if (colList != null)
			{
				SQLString= SqlBuilder.BuilderSQL(colList,"ADD","YbNetGame",out parameters);
				// The GUID follows a SQL line comment marker, so it does not change what runs, but
				// it keeps each Key distinct when several entries hold identical SQL.
				de.Key=SQLString+"--"+Guid.NewGuid().ToString();
				de.Value=parameters;
				                  
			}
			return de;
		}
		
		
	
		
		
		/// <summary>
		/// 获得一条事务对象
		/// </summary>
		public System.Collections.DictionaryEntry TUpdate(EntYbNetGame entity)
		{
			// EDIT counterpart of TAdd, with the same GUID suffix on the Key.
			System.Collections.DictionaryEntry de=new System.Collections.DictionaryEntry();
			string SQLString = String.Empty;
			List<SqlMetaData> colList=entity.ChangeProperty;
			DbParameter[] parameters=null;
			if (colList != null)
			{
			    SQLString= SqlBuilder.BuilderSQL(colList,"EDIT","YbNetGame",out parameters);
				de.Key=SQLString+"--"+Guid.NewGuid().ToString();
				de.Value=parameters;
			}
			return de;
		}
		
		
		
		/// <summary>
		/// 获得一条事务对象
		/// </summary>
		public System.Collections.DictionaryEntry TDelete(EntYbNetGame entity)
		{
			// DEL counterpart of TAdd; the caller is left to execute the returned SQL and
			// parameters.
			System.Collections.DictionaryEntry de=new System.Collections.DictionaryEntry();
			string SQLString = String.Empty;
			List<SqlMetaData> colList=entity.ChangeProperty;
			DbParameter[] parameters=null;
			if (colList != null)
			{
				SQLString= SqlBuilder.BuilderSQL(colList,"DEL","YbNetGame",out parameters);
				de.Key=SQLString+"--"+Guid.NewGuid().ToString();
				de.Value=parameters;
				              
			}
			return de;
		}
		
		
		

	}
}
