/*
 * Reads and writes rows of the YbAdminParameter table, each holding a KeyName and a Value. Add,
 * Update and Delete pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL with an "ADD",
 * "EDIT" or "DEL" tag and run the resulting statement through DbHelper. TAdd, TUpdate and TDelete
 * build the same statement and parameters but return them without executing. Lookups by key bind
 * keyName as a parameter, while the other queries splice in caller-written SQL fragments for
 * filter, column or order.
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
	/// 数据访问类:YbAdminParameter
	/// </summary>
	public class YbAdminParameterDAL:IYbAdminParameterDAL
	{
		  #region  BasicMethod
          /// <summary>
          /// 获得数据集
          /// </summary>
          public DataSet GetDataSet(string sql)
          {
              return DbHelper.GetDataSet(sql);
          }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string keyName)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAdminParameter");
			strSql.Append(" where ");
						strSql.Append("keyName=@keyName");
						// True when a row with this keyName exists. The key is bound as @keyName
						// rather than written into the SQL text.
						List<SqlMetaData> paraMeta=new List<SqlMetaData>()
           				{

             				new SqlMetaData( "@keyName", System.Data.DbType.String, true),
				  
           				 };
						paraMeta[0].ColValue=keyName;;
			bool flag= garsavan.Utility.DbHelper.Exists(strSql.ToString(),garsavan.Utility.DbHelper.CreateParameter(paraMeta));
			return flag;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(garsavan.Entity.EntYbAdminParameter entity)
		{
		     try{
		          bool result = false;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   // With no ChangeProperty list there is nothing to insert, so false is returned
				   // without a database call.
				   if (sqlMetaData != null)
                   {
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"ADD","YbAdminParameter",out dbParas);
					   
					   // An exception raised while executing becomes a false result. Only failures
					   // before execution, such as in BuilderSQL or reading ChangeProperty, reach
					   // the outer catch.
					   try
					   {
						   // Success means at least one affected row; an insert that changes
						   // nothing counts as failure.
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
		public bool Update(garsavan.Entity.EntYbAdminParameter entity)
		{
		     try{
		          bool result = false;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   if (sqlMetaData != null)
                   {
				       // Same flow as Add with the "EDIT" tag. The statement text and parameters
				       // come from BuilderSQL, and the result is true only when at least one row
				       // was updated.
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"EDIT","YbAdminParameter",out dbParas);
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
		public bool Delete(garsavan.Entity.EntYbAdminParameter entity)
		{
		     try{
		          bool result = false;
				  string strSql = string.Empty;
				  List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
                  System.Data.Common.DbParameter[] dbParas=null;
				   if (sqlMetaData != null)
                   {
				       // Uses the "DEL" tag. It returns false for zero affected rows, an execution
				       // error or a null change list.
				       strSql= SqlBuilder.BuilderSQL(sqlMetaData,"DEL","YbAdminParameter",out dbParas);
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
        /// 获得参数值
        /// </summary>
        public string GetValue(string keyName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Value from YbAdminParameter ");
            strSql.Append(" where ");
            
            strSql.Append("keyName=@keyName");
            List<SqlMetaData> paraMeta = new List<SqlMetaData>()
                {
                        new SqlMetaData( "@keyName", System.Data.DbType.String, true),
                 };
            // A null key is bound as an empty string so the parameter always carries a value.
            paraMeta[0].ColValue = keyName ?? string.Empty;
            object value = DbHelper.ExecuteScalar(strSql.ToString(), DbHelper.CreateParameter(paraMeta));
            // Convert.ToString turns both a missing row (null) and a NULL column (DBNull) into an
            // empty string. Callers therefore cannot tell either case apart from an empty Value.
            return Convert.ToString(value);
        }
        /// <summary>
        /// 获得数据实体
        /// </summary>
        public garsavan.Entity.EntYbAdminParameter GetEntity(string keyName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbAdminParameter ");
            strSql.Append(" where ");
            strSql.Append("keyName=@keyName");
            List<SqlMetaData> paraMeta = new List<SqlMetaData>()
                {

                        new SqlMetaData( "@keyName", System.Data.DbType.String, true),
				  
                 };
            paraMeta[0].ColValue = keyName;
            garsavan.Entity.EntYbAdminParameter entity = new garsavan.Entity.EntYbAdminParameter();

            DataTable dt = null;
            // A failing query leaves dt null, so the method returns null exactly as when no row
            // matches.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(paraMeta));
            }
            catch
            {
            }


            // Only the first row is used, and NULL columns leave the entity's property at its
            // default.
            if (dt != null && dt.Rows.Count > 0)
            {
                //keyName,value
                if (!Convert.IsDBNull(dt.Rows[0]["KeyName"]))
                {
                    entity.KeyName = Convert.ToString(dt.Rows[0]["KeyName"]);
                }
                //value
                if (!Convert.IsDBNull(dt.Rows[0]["Value"]))
                {
                    entity.Value = Convert.ToString(dt.Rows[0]["Value"]);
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
		public List<garsavan.Entity.EntYbAdminParameter> GetList(int intTop, string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A top clause is added only for a positive intTop; 0 or a negative value returns
			// every matching row.
			if (intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbAdminParameter ");
			// strWhere and strOrderBy are appended as written after " where " and " order by ".
			// They must therefore be complete SQL expressions without those keywords.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			if (!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by "+strOrderBy);
			}
		
            List<garsavan.Entity.EntYbAdminParameter> list = new List<garsavan.Entity.EntYbAdminParameter>();
            using (System.Data.Common.DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
			{
				while(reader.Read())
				{
					
					garsavan.Entity.EntYbAdminParameter entity = new garsavan.Entity.EntYbAdminParameter();

					// Columns are read by ordinal, so this relies on select * returning KeyName
					// first and Value second, both as strings.
					if (!Convert.IsDBNull(reader.GetValue(0)))
					{
						entity.KeyName=reader.GetString(0);
					}
					if (!Convert.IsDBNull(reader.GetValue(1)))
					{
						entity.Value=reader.GetString(1);
					}
				
					list.Add(entity);
				}
				reader.Close();
			}

			return list;
		}
        /// <summary>
        /// Pages through the table with the "pagination" stored procedure. The first result set
        /// holds the page rows, and an optional second one holds the total row count in its first
        /// column.
        /// </summary>
        public List<garsavan.Entity.EntYbAdminParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> paraMeta = new List<SqlMetaData>()
           {
             new SqlMetaData("@tblname",  "YbAdminParameter", System.Data.DbType.String, false),
             new SqlMetaData("@strGetFields",  "*", System.Data.DbType.String, false),
             new SqlMetaData("@fldName",  sortField, System.Data.DbType.String, false),
             new SqlMetaData("@PageSize",  pagesize, System.Data.DbType.Int32, false),
             new SqlMetaData("@PageIndex", page, System.Data.DbType.Int32, false),
             new SqlMetaData("@OrderType", orderby, System.Data.DbType.Int32, false), 
             new SqlMetaData("@strWhere", strWhere, System.Data.DbType.String, false),
           };

            List<garsavan.Entity.EntYbAdminParameter> list = new List<garsavan.Entity.EntYbAdminParameter>();
            using (System.Data.Common.DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(paraMeta)))
            {
                // total starts at 0 and stays 0 if the procedure returns no second result set, or
                // an empty one.
                total = 0;
                while (reader.Read())
                {

                    garsavan.Entity.EntYbAdminParameter entity = new garsavan.Entity.EntYbAdminParameter();

                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entity.KeyName = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entity.Value = reader.GetString(1);
                    }

                    list.Add(entity);
                }
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        // The count is read as Int32 and widened into the long out parameter.
                        total = reader.GetInt32(0);
                    }

                }
                reader.Close();
            }
            return list;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public garsavan.Entity.EntYbAdminParameter GetEntityByFilter(string strFilter)
        {
            // strFilter is placed after " where " with no parameters, so it must be a complete
            // condition; top 1 keeps only the first matching row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbAdminParameter ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            garsavan.Entity.EntYbAdminParameter entity = new garsavan.Entity.EntYbAdminParameter();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // A failed query returns null, as does an empty result.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                //keyName,value
                if (!Convert.IsDBNull(dt.Rows[0]["KeyName"]))
                {
                    entity.KeyName = Convert.ToString(dt.Rows[0]["KeyName"]);
                }
                //value
                if (!Convert.IsDBNull(dt.Rows[0]["Value"]))
                {
                    entity.Value = Convert.ToString(dt.Rows[0]["Value"]);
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
            // strSingle is both the selected column and the selector for which column is read
            // back. Only KeyName and Value, in any letter case, are recognised, so any other
            // column gives an empty string even when a row is found.
            string val = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbAdminParameter", strSingle));
            // The where keyword is added only for a non-empty filter, so an empty filter takes the
            // first row of the whole table.
            if (strFilter != "")
            {
                strSql.Append(" where ");
            }
            strSql.Append(string.Format("{0}", strFilter));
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

                // For strSingle "value", ToUpper gives "VALUE", so the Value column of the first
                // row is returned. A NULL there leaves the empty string.
                if ("KEYNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["KeyName"]))
                    {
                        val = dt.Rows[0]["KeyName"].ToString();
                    }
                }
                if ("VALUE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Value"]))
                    {
                        val = dt.Rows[0]["Value"].ToString();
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
            strSql.Append("select Count(*) from YbAdminParameter ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
            }

            strSql.Append(string.Format("{0}", strFilter));
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // A failing count query leaves dt null and the result at 0. Otherwise the single count
            // cell is converted to int.
            if (dt != null && dt.Rows[0] != null)
            {
                val = Convert.ToInt32(dt.Rows[0][0]);
            }
            return val;

        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DictionaryEntry TAdd(garsavan.Entity.EntYbAdminParameter entity)
        {
            // Builds the insert without running it: Key holds the SQL followed by "--" and a new
            // GUID, and Value holds the parameter array.
            DictionaryEntry sqlEntity = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParas = null;
            if (sqlMetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(sqlMetaData, "ADD", "YbAdminParameter", out dbParas);
                // Text after "--" is a SQL line comment, so the GUID does not change the
                // statement. It does make each key distinct, letting identical statements sit side
                // by side under different keys.
                sqlEntity.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                sqlEntity.Value = dbParas;
            }
            // With a null change list the returned entry has null Key and Value, which callers
            // need to check.
            return sqlEntity;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DictionaryEntry TUpdate(garsavan.Entity.EntYbAdminParameter entity)
        {
            DictionaryEntry sqlEntity = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParas = null;
            if (sqlMetaData != null)
            {
                // Same packing as TAdd, here for the "EDIT" statement; a null change list again
                // yields an empty entry.
                strSql = SqlBuilder.BuilderSQL(sqlMetaData, "EDIT", "YbAdminParameter", out dbParas);
                sqlEntity.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                sqlEntity.Value = dbParas;
            }
            return sqlEntity;

        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DictionaryEntry TDelete(garsavan.Entity.EntYbAdminParameter entity)
        {
            DictionaryEntry sqlEntity = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaData = entity.ChangeProperty;
            System.Data.Common.DbParameter[] dbParas = null;
            if (sqlMetaData != null)
            {
                // Same packing, here for the "DEL" statement.
                strSql = SqlBuilder.BuilderSQL(sqlMetaData, "DEL", "YbAdminParameter", out dbParas);
                sqlEntity.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                sqlEntity.Value = dbParas;
            }

            return sqlEntity;

        }

		#endregion  BasicMethod
		}
}
