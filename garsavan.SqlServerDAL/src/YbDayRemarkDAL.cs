/*
 * Maps rows of the YbDayRemark table, keyed by the pair productId and userName, to EntYbDayRemark
 * objects through the static DbHelper and SqlBuilder helpers. The key lookups (Exists, GetEntity)
 * bind their values as parameters built from SqlMetaData lists. The list, filter, single-value and
 * count queries splice caller-supplied SQL fragments straight into the statement text. Add, Update
 * and Delete pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL in ADD, EDIT or DEL
 * mode and run the statement at once. TAdd, TUpdate and TDelete build the same statements but only
 * return them with their parameters, so a caller can run several together later.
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
    /// Holds no instance state; each method builds its own SQL text and parameter list on every
    /// call.
    /// </summary>
    public class YbDayRemarkDAL : IYbDayRemarkDAL
    {
        /// <summary>
        /// 获取DataSet
        /// </summary>
        /// <param name="sql">要执行的sql语句</param>
        /// <returns></returns>
        public System.Data.DataSet GetDataSet(string sql)
        {
            // Runs the given SQL text unchanged and returns DbHelper's DataSet; nothing is caught
            // here, so database errors reach the caller.
            return DbHelper.GetDataSet(sql);
        }
        public bool Exists(Int64 productId, string userName)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) yields one row holding the number of matching rows, and DbHelper.Exists
            // turns that into the returned bool.
            strSql.Append("select count(1) from YbDayRemark");
            strSql.Append(" where ");
            strSql.Append("productId=@productId and userName=@userName");



            List<SqlMetaData> listSqlMd = new List<SqlMetaData>();
            // The parameters are declared first and given values afterwards by index, so the order
            // of these Add calls must match indexes 0 and 1 below.
            listSqlMd.Add(new SqlMetaData("@productId", DbType.String, true));
            listSqlMd.Add(new SqlMetaData("@userName", DbType.String, true));

            listSqlMd[0].ColValue = productId;
            listSqlMd[1].ColValue = userName;

            // CreateParameter converts the SqlMetaData list into the DbParameter values bound to
            // @productId and @userName.
            bool Exists = garsavan.Utility.DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(listSqlMd));
            return Exists;
        }
        
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbDayRemark entity)
        {
            // Returns true only when the statement affects at least one row; a null ChangeProperty
            // list returns false without touching the database.
            bool result = false;
            string SQLString = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                // BuilderSQL builds the ADD statement from the listed columns and hands back the
                // matching parameters through the out argument.
                SQLString = SqlBuilder.BuilderSQL(colList, "ADD", "YbDayRemark", out parameters);
                try
                {
                    int rows = DbHelper.ExecuteCommand(SQLString.ToString(), parameters);
                    if (rows > 0)
                    {
                        result = true;
                    }                
                }
                catch
                {
                    // Any exception from the command is reported as false, the same result as zero
                    // affected rows.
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
        public bool Update(EntYbDayRemark entity)
        {
            // Follows the same path as Add but asks BuilderSQL for an EDIT statement, so which row
            // is changed depends on the columns in ChangeProperty.
            bool result = false;
            string SQLString = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                SQLString = SqlBuilder.BuilderSQL(colList, "EDIT", "YbDayRemark", out parameters);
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
        return  result;
        }
        
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbDayRemark entity)
        {
            // Same flow as Add with a DEL statement; true means at least one row was removed.
            bool result = false;
            string SQLString = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                SQLString = SqlBuilder.BuilderSQL(colList, "DEL", "YbDayRemark", out parameters);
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
                result = false;
            }
            return result;
        }
        
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbDayRemark GetEntity(Int64 productId,string userName)
        {
			
			// Looks up the single row for the composite key and copies its columns into a new
			// entity.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbDayRemark ");
			strSql.Append(" where ");
            strSql.Append("productId=@productId and userName=@userName");
													


			List<SqlMetaData> listSqlMd=new List<SqlMetaData>(); 
			listSqlMd.Add(new SqlMetaData("@productId",DbType.String,true));
			listSqlMd.Add(new SqlMetaData("@userName",DbType.String,true));

            listSqlMd[0].ColValue = productId;
            listSqlMd[1].ColValue = userName;

			EntYbDayRemark entity=new EntYbDayRemark();
			DataTable dt=null;
			// A failing query leaves dt null, and the method then returns null, exactly as when no
			// row matches.
			try
			{			
			 dt= garsavan.Utility.DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(listSqlMd));	
			} 
			catch 
			{
			}
			if (dt != null && dt.Rows.Count > 0)
			{
				
															// Only row 0 is read; a DBNull column leaves the
															// matching property at its default value.
															if(!Convert.IsDBNull(dt.Rows[0]["ProductId"]) ){entity.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["UserName"]) ){entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);}
																
												

				dt.Dispose();
				return entity;
			}
			return null;
        }
        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<EntYbDayRemark> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop adds a TOP clause, e.g. intTop = 10 gives "select top 10 *  from
            // YbDayRemark"; zero or less returns every row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbDayRemark ");
            // strWhere and strOrderBy are appended as raw SQL after the keywords, so they must be
            // complete fragments such as "userName='a'" and "productId desc".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbDayRemark> list = new List<EntYbDayRemark>();

            // The using block disposes the reader even if reading throws; exceptions from
            // ExecuteReader are not caught in this method.
            using (DbDataReader reader = garsavan.Utility.DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {

                    EntYbDayRemark entity = new EntYbDayRemark();




                    // Columns are read by position, so this relies on select * returning ProductId
                    // first and UserName second; GetInt64 needs the first column to be a bigint.
                    if (!Convert.IsDBNull(reader.GetValue(0))) { entity.ProductId = reader.GetInt64(0); }
                    if (!Convert.IsDBNull(reader.GetValue(1))) { entity.UserName = reader.GetString(1); }

                    list.Add(entity);
                }
                reader.Close();
            }
            return list;
        }
        
        
        /// <summary>
        /// 分页得到对象实体列表
        /// </summary>
        public List<EntYbDayRemark> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Collects the seven inputs of the pagination stored procedure: table name, selected
            // fields, sort field, page size, page index, order type and filter.
            List<SqlMetaData> listSqlMd = new List<SqlMetaData>();
            SqlMetaData sqlMd = new SqlMetaData("@tblname", "YbDayRemark", DbType.String, false);
            listSqlMd.Add(sqlMd);
            sqlMd = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            listSqlMd.Add(sqlMd);
            sqlMd = new SqlMetaData("@fldName", sortField, DbType.String, false);
            listSqlMd.Add(sqlMd);
            sqlMd = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            listSqlMd.Add(sqlMd);
            sqlMd = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            listSqlMd.Add(sqlMd);
            sqlMd = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            listSqlMd.Add(sqlMd);
            sqlMd = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            listSqlMd.Add(sqlMd);
            List<EntYbDayRemark> list = new List<EntYbDayRemark>();

            // The reader is consumed as two result sets: the rows of the requested page first,
            // then a single total count.
            using (DbDataReader reader = garsavan.Utility.DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(listSqlMd)))
            {
                // total is assigned before reading so it stays 0 when no second result set or row
                // comes back.
                total = 0;
                while (reader.Read())
                {

                    EntYbDayRemark entity = new EntYbDayRemark();




                    if (!Convert.IsDBNull(reader.GetValue(0))) { entity.ProductId = reader.GetInt64(0); }
                    if (!Convert.IsDBNull(reader.GetValue(1))) { entity.UserName = reader.GetString(1); }

                    list.Add(entity);
                }
                // NextResult moves to the count result set; its first column is read as an int and
                // widened into the long total.
                if (reader.NextResult() && reader.Read()) { total = reader.GetInt32(0); }
                reader.Close();
            }
            return list;
        }
        
        public EntYbDayRemark GetEntityByFilter(string strFilter)
        {
			
			StringBuilder strSql=new StringBuilder();
			// With no order by, top 1 takes whichever matching row the server returns first.
			strSql.Append("select top 1 * from YbDayRemark ");
			strSql.Append(" where ");
			// strFilter becomes the whole WHERE predicate; an empty one leaves a bare "where", the
			// query fails inside the try and the method returns null.
			strSql.Append(string.Format("{0}",strFilter));				
													
			EntYbDayRemark entity=new EntYbDayRemark();
			DataTable dt=null;
			try
			{
			 dt= garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());	
			} 
			catch 
			{
			}
                    // Null here means the query threw; an empty table also leads to null further
                    // down.
                    if(dt==null)
                    {
				return null;
			}
			if (dt.Rows.Count > 0)
			{
				if(!Convert.IsDBNull(dt.Rows[0]["ProductId"]) ){entity.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"]);}
																			if(!Convert.IsDBNull(dt.Rows[0]["UserName"]) ){entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);}
				return entity;
			}
			return null;
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            var result = string.Empty;

            StringBuilder strSql = new StringBuilder();

            // strSingle is placed in the select list as given; only an empty strFilter omits the
            // where clause.
            strSql.Append(string.Format("select top 1 {0} from YbDayRemark", strSingle));
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }



            DataTable dt = null;
            try
            {
                dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // A value is copied back only when strSingle names ProductId or UserName, compared
                // case-insensitively: "username" becomes "USERNAME" and reads the UserName column,
                // while any other expression returns an empty string.
                if ("PRODUCTID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["ProductId"])) { result = dt.Rows[0]["ProductId"].ToString(); }
                }
                if ("USERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["UserName"])) { result = dt.Rows[0]["UserName"].ToString(); }
                }

            }
            return result.ToString();
        }
        public int GetRecordCount(string strFilter)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // Count(*) yields exactly one row, so Rows[0] holds the total whenever the query
            // succeeds; a failed query leaves dt null and the result 0.
            strSql.Append("select Count(*) from YbDayRemark ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (dt != null && dt.Rows[0] != null)
            {
                result = Convert.ToInt32(dt.Rows[0][0]);
            }
            return result;
        }
        /// <summary>
        /// 获得一条事务对象
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbDayRemark entity)
        {
            // Builds the same statement Add would run but returns it instead of executing it; a
            // null ChangeProperty list returns a default entry whose Key and Value are null.
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            string SQLString = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                SQLString = SqlBuilder.BuilderSQL(colList, "ADD", "YbDayRemark", out parameters);
                // "--" starts a SQL line comment, so the server ignores the appended GUID while
                // each Key stays distinct even when two entries carry identical SQL.
                de.Key = SQLString + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
                                  
            }
            return de;
        }
        
        
        
        
        /// <summary>
        /// 获得一条事务对象
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbDayRemark entity)
        {
            // Same as TAdd with an EDIT statement; the GUID suffix again keeps the Key distinct.
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            string SQLString = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
			DbParameter[] parameters=null;
            if (colList != null)
            {
                SQLString = SqlBuilder.BuilderSQL(colList, "EDIT", "YbDayRemark", out parameters);
                de.Key = SQLString + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }
        
        
        
        /// <summary>
        /// 获得一条事务对象
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbDayRemark entity)
        {
            // Same as TAdd with a DEL statement; the caller receives the SQL and its parameters,
            // and nothing runs here.
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            string SQLString = String.Empty;
            List<SqlMetaData> colList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (colList != null)
            {
                SQLString = SqlBuilder.BuilderSQL(colList, "DEL", "YbDayRemark", out parameters);
                de.Key = SQLString + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
                              
            }
            return de;
        }
        
        
    }
}
