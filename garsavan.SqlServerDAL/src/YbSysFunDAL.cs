/*
 * Reads and writes rows of the YbSysFun table and maps them to EntYbSysFun entities with the
 * columns SysId, SysName, IsShow and ParentId. Add, Update and Delete pass the entity's
 * ChangeProperty list to SqlBuilder.BuilderSQL with an "ADD", "EDIT" or "DEL" verb and run the
 * resulting statement through DbHelper. TAdd, TUpdate and TDelete build the same statements but
 * return them with their parameters instead of running them. Exists and GetEntity bind sysId as a
 * parameter, while the list, filter and single-value reads splice caller text straight into the
 * SQL. Paging goes through a stored procedure named "pagination" that returns the page rows and
 * then a total count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// YbSysFun数据访问C#类
    /// </summary>
    public class YbSysFunDAL : garsavan.IDAL.IYbSysFunDAL
    {
        /// <summary>
        /// 返回DataSet记录集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
          // Runs the given SQL text as is, with no parameters, and returns whatever DbHelper
          // loads.
          return  DbHelper.GetDataSet(sql);
        }
        #region  Method

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sysId)
        {
            // Builds a count query keyed on sysId, which is bound as the parameter @sysId rather
            // than written into the text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbSysFun");
            strSql.Append(" where ");
            strSql.Append("sysId=@sysId");
                List<SqlMetaData> lstPara = new List<SqlMetaData>() { new SqlMetaData("@sysId", System.Data.DbType.String, true) };
          // The list holds exactly one entry, so index 0 is the @sysId parameter that receives the
          // value.
          lstPara[0].ColValue=sysId;

            bool bln = DbHelper.Exists(strSql.ToString(),DbHelper .CreateParameter(lstPara));
            DbHelper dbc = new DbHelper();
            dbc.Dispose();
            
            return bln;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(garsavan.Entity.EntYbSysFun entity)
        {
            // Statement building happens outside the try, so only a failure in ExecuteCommand is
            // caught and turned into false.
            bool blnResult=true;
            string strSql = string.Empty;
            // ChangeProperty carries the column metadata for the write. When it is null the method
            // returns false without touching the database.
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] param = null ;
            if (lstPara != null)
            {
                // BuilderSQL returns the statement text and hands back the matching parameters
                // through param. The "ADD" verb and the table name tell it which statement to
                // produce.
                strSql = SqlBuilder.BuilderSQL(lstPara, "ADD", "YbSysFun", out param);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSql, param);
                    if (result > 0)
                    {
                        blnResult = true;

                    }
                }
                catch
                {
                    // Any exception from the command is swallowed here, so callers only see false
                    // and not the cause.
                    blnResult = false;
                   
                }
            }
            else
            {
                blnResult = false;
            }
            

            return blnResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(garsavan.Entity.EntYbSysFun entity)
        {
            // Returns true only when the command affects at least one row. Zero affected rows, an
            // exception or a null ChangeProperty all give false.
            bool blnResult = true;
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] param = null ;

            if (lstPara != null)
            {
                // The "EDIT" verb asks BuilderSQL for the update form of the statement built from
                // the same ChangeProperty list.
                strSql = SqlBuilder.BuilderSQL(lstPara, "EDIT", "YbSysFun", out param);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSql.ToString(),param );
                    if (result > 0)
                    {
                        blnResult = true;

                    }
                    else
                    {
                        blnResult = false;
                    }
                }
                catch
                {
                    blnResult = false;
                    
                }
            }
            else
            {
                blnResult = false;
            }

            return blnResult;
         }

        /// <summary>
        /// 根据ID删除记录
        /// </summary>
        public bool Delete(garsavan.Entity.EntYbSysFun entity)
        {
            // Starts false and becomes true only when the delete affects at least one row.
            bool blnResult = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] param = null ;
            if (lstPara != null)
            {
                // The "DEL" verb asks BuilderSQL for the delete form. Which columns end up in the
                // condition depends on ChangeProperty.
                strSql = SqlBuilder.BuilderSQL(lstPara, "DEL", "YbSysFun", out param);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSql.ToString(),param);
                    if (result > 0)
                    {
                        blnResult = true;

                    }
                }
                catch
                {
                    blnResult = false;
                    
                }
            }
            else
            {
                blnResult = false;
            }

            return blnResult;
        }

				
        /// <summary>
        /// 得到数据实体
        /// </summary>
        public garsavan.Entity.EntYbSysFun GetEntity(string sysId)
        {
            // Uses the same parameterized lookup as Exists, but selects every column so the row
            // can be mapped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbSysFun ");
            strSql.Append(" where ");
            strSql.Append("sysId=@sysId");
                List<SqlMetaData> lstPara = new List<SqlMetaData>() { new SqlMetaData("@sysId", System.Data.DbType.String, true) };
          lstPara[0].ColValue=sysId;

            
            
			// The entity is created up front but is returned only when a row is found. Otherwise
			// the result is null.
			garsavan.Entity.EntYbSysFun entity=new garsavan.Entity.EntYbSysFun();
            DataTable recDta = null;
            
            // A failing query is swallowed and leaves recDta null, so a database error and a
            // missing row both come back as null.
            try
            {
                recDta = DbHelper.GetDataTable(strSql.ToString(),DbHelper .CreateParameter(lstPara));
                DbHelper dbc = new DbHelper();
                dbc.Dispose();
            }
            catch
            {
                DbHelper dbc = new DbHelper();
                dbc.Dispose();

                
            }


			
			if(recDta!=null)
			{
                if (recDta.Rows.Count > 0)
                {
                    // Each column is checked for DBNull first. A null column leaves the matching
                    // property at its default instead of throwing in the conversion.
                    if (!Convert.IsDBNull(recDta.Rows[0]["SysId"]))
                    {
                        entity.SysId = Convert .ToString (recDta.Rows[0]["SysId"]);
                    }
                    if (!Convert.IsDBNull(recDta.Rows[0]["SysName"]))
                    {
                        entity.SysName = Convert .ToString (recDta.Rows[0]["SysName"]);
                    }
                    if (!Convert.IsDBNull(recDta.Rows[0]["IsShow"]))
                    {
                        // Convert.ToBoolean turns the stored IsShow value into a bool. A bit
                        // column arrives as a bool already.
                        entity.IsShow = Convert .ToBoolean (recDta.Rows[0]["IsShow"]);
                    }
                    if (!Convert.IsDBNull(recDta.Rows[0]["ParentId"]))
                    {
                        entity.ParentId = Convert .ToString (recDta.Rows[0]["ParentId"]);
                    }

                    // Only the found path disposes the table before returning the entity.
                    recDta.Dispose();
                    return entity;
                }
                else
                {
                    return null;
                }
			}
			else
			{
				return null;
			}
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<garsavan.Entity.EntYbSysFun> GetList(int intTop,string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// When intTop is 0 or less, no top clause is added and every matching row is returned.
			if(intTop>0)
			{
				strSql.Append(string.Format("select top {0} * " ,intTop)); 
			}
			else
			{
				strSql.Append("select * "); 
			}
			strSql.Append(" from YbSysFun ");
			// strWhere and strOrderBy are appended verbatim after the keywords, so callers pass
			// only the condition and the sort list. For example, intTop 10, strWhere "IsShow=1"
			// and strOrderBy "SysName" give "select top 10 *  from YbSysFun  where IsShow=1 order
			// by SysName".
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            
            List<garsavan.Entity.EntYbSysFun> lstEntity = new List<garsavan.Entity.EntYbSysFun>();
            // The using block disposes the reader even if mapping a row throws partway through the
            // loop.
            using (DbDataReader recDta = DbHelper.ExecuteReader(strSql.ToString()))
            {
                garsavan.Entity.EntYbSysFun entity;
                while (recDta.Read())
			    {
                    entity=new garsavan.Entity.EntYbSysFun();
                   
	 // Columns are read by ordinal 0 to 3, which relies on select * returning SysId, SysName,
	 // IsShow and ParentId in that order. GetString and GetBoolean throw if a column's stored type
	 // does not match.
	 if(!Convert .IsDBNull(recDta.GetValue(0)))
	{
    entity.SysId = recDta .GetString (0);
	 }
	 if(!Convert .IsDBNull(recDta.GetValue(1)))
	{
    entity.SysName = recDta .GetString (1);
	 }
	 if(!Convert .IsDBNull(recDta.GetValue(2)))
	{
    entity.IsShow = recDta .GetBoolean (2);
	 }
	 if(!Convert .IsDBNull(recDta.GetValue(3)))
	{
    entity.ParentId = recDta .GetString (3);
	 }
	
                    lstEntity.Add(entity );
                }
                // The reader is closed explicitly before the using block disposes it.
                recDta.Close();
                DbHelper dbc = new DbHelper();
                dbc.Dispose();

            }
			return lstEntity;
        }


        #endregion  Method

        #region  MethodEx

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<garsavan.Entity.EntYbSysFun> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Collects the inputs of the "pagination" procedure: the table name, the field list
            // "*", the sort field, the page size, the page index, the order type and the raw where
            // text.
            List<SqlMetaData> lstPara = new List<SqlMetaData>();
            // This SqlMetaData overload takes the value as its second argument, unlike Exists,
            // which sets ColValue after construction.
            SqlMetaData par = new SqlMetaData("@tblname", "YbSysFun", DbType.String, false);
            lstPara.Add(par);
            par = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lstPara.Add(par);
            par = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lstPara.Add(par);
            par = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lstPara.Add(par);
            par = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lstPara.Add(par);
            par = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lstPara.Add(par);
            par = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lstPara.Add(par);
            
            List<garsavan.Entity.EntYbSysFun> lstEntity = new List<garsavan.Entity.EntYbSysFun>();
            // The same DbHelper.ExecuteReader is called here with CommandType.StoredProcedure, so
            // "pagination" is run as a procedure name and not as SQL text.
            using (DbDataReader recDta = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lstPara)))
            {
                // total is set before reading, so it still holds 0 when the procedure returns no
                // count.
                total = 0;
                garsavan.Entity.EntYbSysFun entity;
                while (recDta.Read())
			    {
					entity = new garsavan.Entity.EntYbSysFun();
			   
	 // Each page row is mapped by ordinal 0 to 3 with the same DBNull checks as GetList, so the
	 // procedure's field list must keep that column order.
	 if(!Convert .IsDBNull(recDta.GetValue(0)))
	{
    entity.SysId = recDta .GetString (0);
	 }
	 if(!Convert .IsDBNull(recDta.GetValue(1)))
	{
    entity.SysName = recDta .GetString (1);
	 }
	 if(!Convert .IsDBNull(recDta.GetValue(2)))
	{
    entity.IsShow = recDta .GetBoolean (2);
	 }
	 if(!Convert .IsDBNull(recDta.GetValue(3)))
	{
    entity.ParentId = recDta .GetString (3);
	 }
	
                    lstEntity.Add(entity );
                }
                // The row total comes from the first column of the first row of a second result
                // set. If that set is missing or empty, total stays 0.
                if (recDta.NextResult())
                {
                    if (recDta.Read())
                    {
                        // GetInt32 requires an int column. The value is widened into the long out
                        // parameter.
                        total = recDta .GetInt32(0);
                    }
                }
                recDta.Close();
                DbHelper dbc = new DbHelper();
                dbc.Dispose();
            }
            return lstEntity;
        }

  
        /// <summary>
        /// 得到数据实体
        /// </summary>
        /// <param name="strFilter">where语句的过滤条件</param>
        /// <returns></returns>
        public EntYbSysFun GetEntityByFilter(string strFilter)
        {
            // The where keyword is always added, so strFilter must hold a condition. Only the
            // first matching row is fetched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbSysFun ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            
            EntYbSysFun entity = new EntYbSysFun();
            DataTable recDta = null;
            
            try
            {
                // The filter is part of the text, so no parameters are passed.
                recDta = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbc = new DbHelper();
                dbc.Dispose();
            }
            catch
            {
                DbHelper dbc = new DbHelper();
                dbc.Dispose();

                
            }


			
			// Returns null both when the query fails and when no row matches. Otherwise the first
			// row is mapped with the same DBNull checks as GetEntity.
			if(recDta!=null)
			{
                if (recDta.Rows.Count > 0)
                {
                    if (!Convert.IsDBNull(recDta.Rows[0]["SysId"]))
                    {
                        entity.SysId = Convert .ToString (recDta.Rows[0]["SysId"]);
                    }
                    if (!Convert.IsDBNull(recDta.Rows[0]["SysName"]))
                    {
                        entity.SysName = Convert .ToString (recDta.Rows[0]["SysName"]);
                    }
                    if (!Convert.IsDBNull(recDta.Rows[0]["IsShow"]))
                    {
                        entity.IsShow = Convert .ToBoolean (recDta.Rows[0]["IsShow"]);
                    }
                    if (!Convert.IsDBNull(recDta.Rows[0]["ParentId"]))
                    {
                        entity.ParentId = Convert .ToString (recDta.Rows[0]["ParentId"]);
                    }

                    return entity;
                }
                else
                {
                    return null;
                }
			}
			else
			{
				return null;
			}
        }

  
        /// <summary>
        /// 获取字段值
        /// </summary>
        /// <param name="strSingle">自动以要获取字段的值</param>
        /// <param name="strFilter">where语句的过滤条件</param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {

            // strSingle is written into the select list as the column to fetch. The result is
            // filled only when it names one of the four known columns, compared
            // case-insensitively.
            string strResult = string.Empty;
            StringBuilder strSql = new StringBuilder();
            

            strSql.Append(string.Format("select top 1 {0} from YbSysFun",strSingle));
            // Only an exactly empty filter skips the where clause.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
                 
            }
            DataTable recDta = null;
            try
            {
                recDta = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbc = new DbHelper();
                dbc.Dispose();
            }
            catch
            {
                DbHelper dbc = new DbHelper();
                dbc.Dispose();

                
            }

            // A failed query or no matching row leaves the result as the empty string.
            if (recDta != null && recDta.Rows.Count > 0)
            {
                // The name is compared in upper case, so "sysid", "SysId" and "SYSID" all read the
                // SysId column.
                if ("SYSID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(recDta.Rows[0]["SysId"]))
                    {
                        strResult = recDta.Rows[0]["SysId"].ToString();
                    }
                }
                if ("SYSNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(recDta.Rows[0]["SysName"]))
                    {
                        strResult = recDta.Rows[0]["SysName"].ToString();
                    }
                }
                if ("ISSHOW" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(recDta.Rows[0]["IsShow"]))
                    {
                        // ToString on a bool gives "True" or "False", so IsShow comes back in that
                        // text form.
                        strResult = recDta.Rows[0]["IsShow"].ToString();
                    }
                }
                if ("PARENTID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(recDta.Rows[0]["ParentId"]))
                    {
                        strResult = recDta.Rows[0]["ParentId"].ToString();
                    }
                }
            }
            return strResult == null ? string.Empty : strResult.ToString() ;
        }

  
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strFilter">where语句的过滤条件</param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            // Counts rows with an optional filter. Here string.IsNullOrEmpty is used, so both a
            // null and an empty filter count the whole table.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbSysFun ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable recDta = null;
            try
            {
                recDta = DbHelper.GetDataTable(strSql.ToString());

                DbHelper dbc = new DbHelper();
                dbc.Dispose();
            }
            catch
            {
                DbHelper dbc = new DbHelper();
                dbc.Dispose();

                
            }

            // A failed query leaves recDta null, and the method then returns 0.
            if (recDta != null)
            {
                // Count(*) without grouping yields one row, and column 0 of that row holds the
                // count.
                if (recDta.Rows[0]!=null)
                    iCount = Convert.ToInt32(recDta.Rows[0][0]);
            }
            return iCount;

        }

        #endregion  MethodEx

        #region  增删改事务

        /// <summary>
        /// 增加一条数据（返回SQL和参数）
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(garsavan.Entity.EntYbSysFun entity)
        {
            // Builds an insert like Add but does not run it. Key holds the SQL text and Value
            // holds the DbParameter array.
            System.Collections.DictionaryEntry item= new System.Collections.DictionaryEntry ();
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] param = null;
            // When ChangeProperty is null, the returned entry keeps its default state, with both
            // Key and Value null.
            if (lstPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstPara, "ADD", "YbSysFun", out param);
                // The text after "--" is a line comment in SQL Server and does not change what
                // runs. The new GUID makes each Key distinct, even for two identical statements.
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = param;
            }

            return item;
        }

        /// <summary>
        /// 更新一条数据（返回SQL和参数）
        /// </summary>
        public System.Collections.DictionaryEntry  TUpdate(garsavan.Entity.EntYbSysFun entity)
        {
            System.Collections.DictionaryEntry item = new System.Collections.DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] param = null;

            if (lstPara != null)
            {
                // Same as TAdd, but with the "EDIT" verb, so the entry carries the update
                // statement and its parameters.
                strSql = SqlBuilder.BuilderSQL(lstPara, "EDIT", "YbSysFun", out param);
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = param;
            }

            return item;
        }

        /// <summary>
        /// 根据ID删除记录（返回SQL和参数）
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(garsavan.Entity.EntYbSysFun entity)
        {
            System.Collections.DictionaryEntry item = new System.Collections.DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] param = null;
            if (lstPara != null)
            {
                // Same as TAdd, but with the "DEL" verb, so the entry carries the delete statement
                // and its parameters.
                strSql = SqlBuilder.BuilderSQL(lstPara, "DEL", "YbSysFun", out param);
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = param;
            }

            return item;
        }

        #endregion
    }
}
