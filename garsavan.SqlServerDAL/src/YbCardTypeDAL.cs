/*
 * Reads and writes rows of the YbCardType table, mapping the CardTypeId, CardName and Memo columns
 * to and from EntYbCardType objects. Read methods build SELECT text, either binding the key as a
 * parameter or appending caller-supplied SQL fragments, then run it through DbHelper. Write
 * methods pass the entity's ChangeProperty metadata list to SqlBuilder.BuilderSQL, which returns
 * the statement and fills the parameter array. The add, update and delete methods in the
 * transaction region build the same statements without running them, and return them as SQL text
 * with parameters so a caller can execute them later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbCardType
	/// </summary>
	public class YbCardTypeDAL:IYbCardTypeDAL
	{
		    /// <summary>
        /// 执行SQL语句返回DataSet
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            // The caller supplies the whole statement, which is passed to DbHelper unchanged.
            return DbHelper.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string cardTypeId)
		{
			// The key goes in as the @cardTypeId parameter rather than being spliced into the SQL
			// text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbCardType");
			strSql.Append(" where ");
						strSql.Append("cardTypeId=@cardTypeId");			List<SqlMetaData> lstmeta=new List<SqlMetaData>();
									lstmeta.Add(new SqlMetaData("@cardTypeId",DbType.String,true));
			// ColValue fills the only metadata entry, and CreateParameter turns the list into the
			// parameter array. A DbHelper is then created and disposed before the result from
			// DbHelper.Exists is returned.
			lstmeta[0].ColValue=cardTypeId;					    bool retBoolValue =DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(lstmeta));			    DbHelper dbSQLHelper_Temp = new DbHelper();			    dbSQLHelper_Temp.Dispose();			    return retBoolValue;		}		/// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbCardType entity)
        {
            // Starts as true, so the result is false only when ChangeProperty is null or the
            // command throws.
            bool retBoolValue = true;
            string strSQL = string.Empty;
            // A null ChangeProperty means there is nothing to write, and the method returns false
            // without touching the database.
            List<SqlMetaData> lstmeta = entity.ChangeProperty;
            DbParameter [] dbParams = null;
            if (lstmeta != null)
            { 
                // SqlBuilder chooses the statement shape from the "ADD" operation name and returns
                // the matching parameters through the out argument.
                strSQL = SqlBuilder.BuilderSQL(lstmeta, "ADD", "YbCardType", out dbParams);
                try
                {
                    // Any exception from the command is swallowed here and reported to the caller
                    // only as false.
                    int iRet = DbHelper.ExecuteCommand(strSQL, dbParams);
                    if (iRet > 0)
                    {
                        retBoolValue = true;
                    }
                }
                catch
                {
                    retBoolValue = false;
                }
            }
            else
            {
                retBoolValue = false;
            }
            return retBoolValue;
        }
		/// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbCardType entity)
        {
            // Starts as false, so the result is true only when at least one row is affected. For
            // example, an entity whose key matches no row gives iRet = 0, and the method returns
            // false.
            bool retBoolValue = false;
            string strSQL = string.Empty;
            List<SqlMetaData> lstmeta =  entity.ChangeProperty;
            DbParameter [] dbParams = null;
            if (lstmeta != null)
            {
                // The "EDIT" operation name selects the update form. Which metadata entries
                // identify the row is decided inside SqlBuilder.
                strSQL = SqlBuilder.BuilderSQL(lstmeta, "EDIT", "YbCardType", out dbParams);
                try
                {
                    int iRet = DbHelper.ExecuteCommand(strSQL.ToString(), dbParams);
                    if (iRet > 0)
                    {
                        retBoolValue = true;
                    }
                }
                catch
                {
                    retBoolValue = false;
                }
            }
            else
            {
                retBoolValue = false;
            }
            return retBoolValue;
		}
		/// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbCardType entity)
        {
            // Same flow as Update: the result is true only when iRet > 0, and a thrown exception
            // becomes false.
            bool retBoolValue = false;
            string strSQL = string.Empty;
            List<SqlMetaData> lstmeta = entity.ChangeProperty;
            DbParameter[] dbParams = null;
            if (lstmeta != null)
            {
                // The "DEL" operation name selects the delete form.
                strSQL = SqlBuilder.BuilderSQL(lstmeta, "DEL", "YbCardType", out dbParams);
                try
                {
                    int iRet = DbHelper.ExecuteCommand(strSQL.ToString(), dbParams);
                    if (iRet > 0)
                    {
                        retBoolValue = true;
                    }
                }
                catch
                {
                    retBoolValue = false;
                }
            }
            else
            {
                retBoolValue = false;
            }
            return retBoolValue;
		}
		
		/// <summary>
        /// 得到一个对象实体
        /// </summary>
		public EntYbCardType GetEntity(string cardTypeId)
		{
			
			// All columns are read, with the key bound as @cardTypeId in the same way as in
			// Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbCardType ");
			strSql.Append(" where ");
						strSql.Append("cardTypeId=@cardTypeId");			    List<SqlMetaData> lstmeta=new List<SqlMetaData>();
									lstmeta.Add(new SqlMetaData("@cardTypeId",DbType.String,true));
			lstmeta[0].ColValue=cardTypeId;					
			EntYbCardType entity = new EntYbCardType(); 
			DataTable dt = null;
            // If the query throws, the catch leaves dt null, and the method returns null just as
            // it does when no row is found.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstmeta));			    
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
			catch 
			{
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
			
			// Only the first row is used. Each column is copied only when it is not DBNull, so a
			// null column leaves the entity's default value.
			if(dt!=null&&dt.Rows.Count>0)
			{

															if (!Convert.IsDBNull(dt.Rows[0]["CardTypeId"])) 
				{
				    entity.CardTypeId=Convert.ToString(dt.Rows[0]["CardTypeId"]);
				}
																				if (!Convert.IsDBNull(dt.Rows[0]["CardName"])) 
				{
				    entity.CardName=Convert.ToString(dt.Rows[0]["CardName"]);
				}
																				if (!Convert.IsDBNull(dt.Rows[0]["Memo"])) 
				{
				    entity.Memo=Convert.ToString(dt.Rows[0]["Memo"]);
				}
																																																										
				// The table is disposed before the filled entity is returned.
				dt.Dispose();
				return entity;
			}
			else
			{
				return null;
			}
		}
		
		    /// <summary>
        /// 得到一个对象实体列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrderBy">排序条件</param>
		public List<EntYbCardType> GetList(int intTop, string strWhere, string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop limits the row count. For example, 5 gives "select top 5 * from
			// YbCardType". Zero or a negative value returns every row.
			if (intTop>0) 
			{
			    strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
			    strSql.Append("select * ");
			}
			strSql.Append(" from YbCardType ");
			if (!string.IsNullOrEmpty(strWhere))
			{
			    // strWhere and strOrderBy are appended as raw SQL text, not as parameters, so the
			    // caller must pass valid fragments without the where or order by keywords.
			    strSql.Append(" where "+strWhere);
			}
			if (!string.IsNullOrEmpty(strOrderBy))
			{
			    strSql.Append(" order by " + strOrderBy);
			}
			
			List<EntYbCardType> lstEntity = new List<EntYbCardType>();
			using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))  
            {  
                while (dr.Read())  
                {  
                    EntYbCardType entity = new EntYbCardType();  
                    
					// Columns are read by position 0, 1 and 2 from select *, so this relies on the
					// table's column order being CardTypeId, CardName, Memo. GetString also
					// requires each of these columns to hold a string.
					if (!Convert.IsDBNull(dr.GetValue(0)))
					{
					    entity.CardTypeId=dr.GetString(0);
					}
															if (!Convert.IsDBNull(dr.GetValue(1)))
					{
					    entity.CardName=dr.GetString(1);
					}
															if (!Convert.IsDBNull(dr.GetValue(2)))
					{
					    entity.Memo=dr.GetString(2);
					}
															  
					lstEntity.Add(entity);  
                }  
                dr.Close();   
				
			    DbHelper dbSQLHelper_Temp = new DbHelper(); 
			    dbSQLHelper_Temp.Dispose(); 
            }
			return lstEntity;
		}
		
		    /// <summary>
        /// 获得（存储过程）数据列表
        /// </summary>
		public List<EntYbCardType> GetListBySP(string sortField,int pagesize,int page,out long total, int orderby,string strWhere)
		{
			List<SqlMetaData> lstmeta=new List<SqlMetaData>();
            // These seven entries are the arguments of the "pagination" stored procedure: the
            // table name, the field list "*", the sort field, the page size, the page index, the
            // order type and the where clause.
            SqlMetaData meta_tblname = new SqlMetaData("@tblname", "YbCardType", DbType.String, false);
			lstmeta.Add(meta_tblname);
			SqlMetaData meta_strGetFields = new SqlMetaData("@strGetFields", "*", DbType.String, false);
			lstmeta.Add(meta_strGetFields);
			SqlMetaData meta_fldName = new SqlMetaData("@fldName", sortField, DbType.String, false);
			lstmeta.Add(meta_fldName);  
			SqlMetaData meta_PageSize = new SqlMetaData("@PageSize",pagesize, DbType.Int32, false);
			lstmeta.Add(meta_PageSize);
			SqlMetaData meta_PageIndex = new SqlMetaData("@PageIndex",page, DbType.Int32, false);
			lstmeta.Add(meta_PageIndex);
			SqlMetaData meta_OrderType = new SqlMetaData("@OrderType",orderby, DbType.Int32, false);
			lstmeta.Add(meta_OrderType);
			SqlMetaData meta_strWhere = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
			lstmeta.Add(meta_strWhere);
			
			List<EntYbCardType> lstEntity = new List<EntYbCardType>();
			using (DbDataReader dr = DbHelper.ExecuteReader("pagination",CommandType.StoredProcedure, DbHelper.CreateParameter(lstmeta)))  
            {  
			    // total is set before reading so that the out parameter is assigned even if the
			    // second result set is missing or empty.
			    total = 0;
                while (dr.Read())  
                {  
                    EntYbCardType entity = new EntYbCardType();  
                    
					if (!Convert.IsDBNull(dr.GetValue(0)))
					{
					    entity.CardTypeId=dr.GetString(0);
					}
															if (!Convert.IsDBNull(dr.GetValue(1)))
					{
					    entity.CardName=dr.GetString(1);
					}
															if (!Convert.IsDBNull(dr.GetValue(2)))
					{
					    entity.Memo=dr.GetString(2);
					}
															  
					lstEntity.Add(entity);  
                }
				
				// The procedure's second result set carries the overall row count in its first
				// column. For example, with a page size of 10, a value of 42 there means five
				// pages, even though at most 10 entities were read above.
				if (dr.NextResult() && dr.Read())  
                {  
				    total = dr.GetInt32(0);
				}
				
                dr.Close();   
				
			    DbHelper dbSQLHelper_Temp = new DbHelper(); 
			    dbSQLHelper_Temp.Dispose(); 
            }
			return lstEntity;
		}
		
		
			/// <summary>
        /// 得到一个对象实体
        /// </summary>
		public EntYbCardType GetEntityByFilter(string strFilter)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The where keyword is always appended, so strFilter must be a complete condition, and
			// only the first matching row is taken.
			strSql.Append("select top 1 * from YbCardType ");
			strSql.Append(" where ");
						strSql.Append(string.Format("{0}",strFilter));					
			EntYbCardType entity = new EntYbCardType(); 
			DataTable dt = null;
            try
            {
                dt=DbHelper.GetDataTable(strSql.ToString());	
				
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
			catch 
			{
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
						
			if(dt!=null&&dt.Rows.Count>0)
			{
															// Same column mapping as GetEntity. A query that
															// throws or matches nothing returns null.
															if (!Convert.IsDBNull(dt.Rows[0]["CardTypeId"])) 
				{
				    entity.CardTypeId=Convert.ToString(dt.Rows[0]["CardTypeId"]);
				}
																				if (!Convert.IsDBNull(dt.Rows[0]["CardName"])) 
				{
				    entity.CardName=Convert.ToString(dt.Rows[0]["CardName"]);
				}
																				if (!Convert.IsDBNull(dt.Rows[0]["Memo"])) 
				{
				    entity.Memo=Convert.ToString(dt.Rows[0]["Memo"]);
				}
																																																										
				return entity;
			}
			else
			{
				return null;
			}
				
		}
		
		/// <summary>
        /// 得到记录中一个字段的值
        /// </summary>
		public string GetSingleValue(string strSingle ,string strFilter)
		{			
			string str = string.Empty ;
		    StringBuilder strSql=new StringBuilder();
			// strSingle is placed straight into the select list as a column expression, and
			// strFilter is appended only when it is not "".
			strSql.Append(string.Format("select top 1 {0} from YbCardType",strSingle));
			if(strFilter!="")
			{
				strSql.Append(" where ");
								strSql.Append(string.Format("{0}",strFilter));			}
			DataTable dt = null;
            try
            {
                dt=DbHelper.GetDataTable(strSql.ToString());	
				
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
			catch 
			{
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
			
			if(dt!=null&&dt.Rows.Count>0)
			{
																// The comparison upper-cases strSingle, so
																// "cardname" matches CARDNAME. Any name outside
																// these three columns, such as "count(*)", returns
																// an empty string even when a row is found.
																if("CARDTYPEID"==strSingle.ToUpper())
				{
					 if (!Convert.IsDBNull(dt.Rows[0]["CardTypeId"])) 
					 {
					    str=dt.Rows[0]["CardTypeId"].ToString();
					 }
				}
																if("CARDNAME"==strSingle.ToUpper())
				{
					 if (!Convert.IsDBNull(dt.Rows[0]["CardName"])) 
					 {
					    str=dt.Rows[0]["CardName"].ToString();
					 }
				}
																if("MEMO"==strSingle.ToUpper())
				{
					 if (!Convert.IsDBNull(dt.Rows[0]["Memo"])) 
					 {
					    str=dt.Rows[0]["Memo"].ToString();
					 }
				}
						}
						// The result is empty when no row is found, when the value is DBNull, or
						// when the column name is unrecognised.
						return str.ToString();	
		}
		
		
		    /// <summary>
        /// 得到记录数
        /// </summary>
		public int GetRecordCount(string strFilter)
		{
			// count stays 0 when the query throws and dt remains null.
			int count=0 ;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Count(*) from YbCardType ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
							strSql.Append(string.Format("{0}",strFilter));					
			}
			
				
			DataTable dt = null;
            try
            {
                dt=DbHelper.GetDataTable(strSql.ToString());	
				
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
			catch 
			{
				DbHelper dbSQLHelper_Temp = new DbHelper();			    
				dbSQLHelper_Temp.Dispose();
			}
						
			if(dt!=null&&dt.Rows[0]!=null)
			{
				// The single cell of the Count(*) result is converted to int. For example, a table
				// holding 3 matching rows returns 3.
				count = Convert.ToInt32(dt.Rows[0][0]);
			}
			return count;
		}
		#region 事务
		
		    /// <summary>
        /// 增加一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbCardType entity)
        {
		    // The transaction methods never execute SQL. Each returns the statement and its
		    // parameters for a caller to run together with other statements.
		    System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> lstmeta = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParams = null;
            if (lstmeta != null)
            {
                strSQL = SqlBuilder.BuilderSQL(lstmeta, "ADD", "YbCardType", out dbParams);
				// "--" starts a SQL line comment, so the appended Guid does not change the
				// statement. It does make every key distinct, so two identical statements can sit
				// side by side in a keyed collection.
				de.Key = strSQL + "--" + System.Guid.NewGuid().ToString();
                de.Value=dbParams;
            }
            // When ChangeProperty is null, this returns a default DictionaryEntry whose Key and
            // Value are both null, and callers need to check for that.
            return de;
        }
		/// <summary>
        /// 更新一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbCardType entity)
        {
		    System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> lstmeta =  entity.ChangeProperty;
			System.Data.Common.DbParameter[] dbParams = null;
            if (lstmeta != null)
            {
                strSQL = SqlBuilder.BuilderSQL(lstmeta, "EDIT", "YbCardType", out dbParams);
				// Same key scheme as TAdd, with the "EDIT" operation.
				de.Key = strSQL + "--" + System.Guid.NewGuid().ToString();
                de.Value=dbParams;
            }
			return de;
		}
		/// <summary>
        /// 删除一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbCardType entity)
        {
			System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> lstmeta = entity.ChangeProperty;
            System.Data.Common.DbParameter [] dbParams = null;
            if (lstmeta != null)
            {
                strSQL = SqlBuilder.BuilderSQL(lstmeta, "DEL", "YbCardType", out dbParams);
				// Same key scheme as TAdd, with the "DEL" operation.
				de.Key = strSQL + "--" + System.Guid.NewGuid().ToString();
                de.Value = dbParams;
            }
            return de;
		}
		#endregion
	}
}
