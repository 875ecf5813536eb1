/*
 * Reads and writes rows of the YbTrustServe table, mapping its Num, Note and Price columns onto
 * EntYbTrustServe objects for the IDAL.IYbTrustServeDAL interface. Key lookups pass the key as a
 * @num parameter through DbHelper, while list, filter and count queries splice caller strings
 * directly into SQL text. Paging goes through the stored procedure named pagination. Add, Update
 * and Delete give the entity's ChangeProperty list to SqlBuilder.BuilderSQL with the verb ADD,
 * EDIT or DEL and run the result at once. TAdd, TUpdate and TDelete build the same statements but
 * return them unexecuted, leaving execution to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data;
using garsavan.Utility;//DbHelper
using garsavan.Entity;
namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据接口层 YbTrustServeDAL
    /// </summary>
    public class YbTrustServeDAL:IDAL.IYbTrustServeDAL
    {
   
        public YbTrustServeDAL()
		{}
        
        /// <summary>
		/// 获取数据集
		/// </summary>
        public DataSet GetDataSet(string sql)
		{
			// The SQL text is passed through unchanged, so the caller decides the whole statement.
			return DbHelper.GetDataSet(sql);
		}


        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int num)
        {
            // Counts rows matching the key; the key travels as the @num parameter, which
            // DbHelper.CreateParameter builds from the SqlMetaData list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbTrustServe");
            strSql.Append(" where ");
            strSql.Append("num=@num");
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            lstMetaData.Add(new SqlMetaData("@num", System.Data.DbType.String, true));
			lstMetaData[0].ColValue= num;
            bool result = DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(lstMetaData));
            DbHelper db = new DbHelper();
            db.Dispose();
            return result;
        }
		
        /// <summary>
        /// 增加一条数据
        /// </summary>
		public bool Add(EntYbTrustServe entity)
        {
            bool result = false;
            string SQLCmd = string.Empty;
            // ChangeProperty holds the column values to write; when it is null nothing is built or
            // run and the method returns false.
            List<SqlMetaData> lsSource = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (lsSource != null)
            {
                // BuilderSQL returns the command text for the ADD verb and fills parameters
                // through its out argument, so both must be used together.
                SQLCmd = SqlBuilder.BuilderSQL(lsSource, "ADD", "YbTrustServe", out parameters);
                try
                {
                    // Only an affected-row count above zero gives true; a count of 0 and any
                    // exception both end as false, so the caller cannot tell them apart.
                    int cnt = DbHelper.ExecuteCommand(SQLCmd, parameters);
                    if (cnt > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else { result = false; }
            return result;
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbTrustServe entity)
        {
            bool result = false;
            string SQLCmd = string.Empty;
            List<SqlMetaData> lsSource = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (lsSource != null)
            {
                // Same flow as Add, but with the EDIT verb; the column values come from the
                // entity's ChangeProperty list.
                SQLCmd = SqlBuilder.BuilderSQL(lsSource, "EDIT", "YbTrustServe", out parameters);
                try
                {
                    // An update that matches no row returns 0 here, so the method reports false
                    // even though no error occurred.
                    int cnt = DbHelper.ExecuteCommand(SQLCmd.ToString(), parameters);
                    if (cnt > 0)
                    {
                        result = true;
                    }

                }
                catch
                {
                    result = false;
                }
            }
            else { result = false; }
            return result;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        public bool Delete(EntYbTrustServe entity)
        {
            bool result = false;
            string SQLCmd = string.Empty;
            List<SqlMetaData> lsSource = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (lsSource != null)
            {
                // Same flow again with the DEL verb; deleting a row that is already gone yields a
                // count of 0 and therefore false.
                SQLCmd = SqlBuilder.BuilderSQL(lsSource, "DEL", "YbTrustServe", out parameters);
                try
                {
                    int cnt = DbHelper.ExecuteCommand(SQLCmd.ToString(), parameters);
                    if (cnt > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else { result = false; }
            return result;
        }
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbTrustServe GetEntity(int num)
		{
           StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbTrustServe ");
            strSql.Append(" where ");
            strSql.Append("num=@num");
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
			lstMetaData.Add(new SqlMetaData("@num", System.Data.DbType.String, true));
			lstMetaData[0].ColValue= num;
			// The model is filled only if a row comes back; otherwise the method returns null
			// rather than an empty entity.
			EntYbTrustServe model=new EntYbTrustServe();
			DataTable dt =null;
			try
            {
                // If the query throws, the catch leaves dt null, which also leads to a null
                // return.
                dt = DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(lstMetaData));
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            
            
			catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }
			if(dt!=null &&  dt.Rows.Count>0)
			{
				// Each column is copied only when it is not DBNull, so a NULL Note or Price leaves
				// that property at the entity's default; only the first row is read.
				if(!Convert.IsDBNull(dt.Rows[0]["Num"]))
				{
					model.Num=Convert.ToInt32(dt.Rows[0]["Num"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["Note"]))
				{
					model.Note=Convert.ToString(dt.Rows[0]["Note"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["Price"]))
				{
					model.Price=Convert.ToDouble(dt.Rows[0]["Price"]);
				}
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
		public List<EntYbTrustServe> GetList(int intTop, string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop adds TOP n; zero or a negative value returns every matching row.
			if (intTop > 0)
			{
				strSql.Append( string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append( "select * ");
			}
			strSql.Append(" from YbTrustServe ");
			// Both strings are inserted as raw SQL fragments. For example, intTop 5, strWhere
			// "Price>10" and strOrderBy "Num desc" give "select top 5 *  from YbTrustServe  where
			// Price>10 order by Num desc".
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			if (!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}
			List<EntYbTrustServe> list=new List<EntYbTrustServe>();
			using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
			{			
					while(dr.Read())
					{
						EntYbTrustServe model=new EntYbTrustServe();
						// The reader is read by position: 0 is Num, 1 is Note and 2 is Price. The
						// typed getters expect an int, a string and a double in those positions.
						if(!Convert.IsDBNull(dr.GetValue(0)))
						{
							model.Num=dr.GetInt32(0);
						}
						if(!Convert.IsDBNull(dr.GetValue(1)))
						{
							model.Note=dr.GetString(1);
						}
						if(!Convert.IsDBNull(dr.GetValue(2)))
						{
							model.Price=dr.GetDouble(2);
						}
						list.Add(model);
					}
				dr.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
			}
			return list;
		}

		
		/// <summary>
        /// 可排序的分页列表
		/// </summary>
		public List<EntYbTrustServe> GetListBySP(string sortField,int pagesize,int page,out long total, int orderby, string strWhere)
        {
			List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
			
			// These parameters are handed to the pagination procedure: the table name, the field
			// list "*", the sort field, the page size, the page index, the order type and the
			// filter. Their meaning beyond the names is set by the procedure.
			SqlMetaData obj = new SqlMetaData("@tblname", "YbTrustServe",System.Data.DbType.String, false);
			lstMetaData.Add(obj);
			obj = new SqlMetaData("@strGetFields", "*",System.Data.DbType.String, false);
			lstMetaData.Add(obj);
		    obj = new SqlMetaData("@fldName",sortField, System.Data.DbType.String, false);
		    lstMetaData.Add(obj);
		    obj = new SqlMetaData("@PageSize",pagesize, System.Data.DbType.Int32, false);
		    lstMetaData.Add(obj);
		    obj = new SqlMetaData("@PageIndex", page, System.Data.DbType.Int32, false);
		    lstMetaData.Add(obj);
		    obj = new SqlMetaData("@OrderType", orderby, System.Data.DbType.Int32, false);
		    lstMetaData.Add(obj);
			obj = new SqlMetaData("@strWhere", strWhere, System.Data.DbType.String, false);
			lstMetaData.Add(obj);
		    
		    List<EntYbTrustServe> list = new List<EntYbTrustServe>();

            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lstMetaData)))
            {
                // total stays 0 unless the procedure returns a second result set with a row; the
                // first column of that row is read as an Int32 and widened to long.
                total = 0;
                while (dr.Read())
                {
					EntYbTrustServe model=new EntYbTrustServe();
					if(!Convert.IsDBNull(dr.GetValue(0)))
					{
						model.Num=dr.GetInt32(0);
					}
					if(!Convert.IsDBNull(dr.GetValue(1)))
					{
						model.Note=dr.GetString(1);
					}
					if(!Convert.IsDBNull(dr.GetValue(2)))
					{
						model.Price=dr.GetDouble(2);
					}
					list.Add(model);
				}
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
				dr.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
                
            }
			return list;
		}

		#region 扩展
        /// <summary>
        /// 按条件获得一个对象实体
        /// </summary>
        public EntYbTrustServe GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // With TOP 1 and no ORDER BY, when several rows match, which one comes back is up to
            // the server. An empty strFilter leaves a bare WHERE, and the resulting error is
            // caught, returning null.
            strSql.Append("select top 1 * from YbTrustServe ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}",strFilter));
			EntYbTrustServe model=new EntYbTrustServe();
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
            if(dt != null && dt.Rows.Count > 0) 
			{
				if(!Convert.IsDBNull(dt.Rows[0]["Num"]))
				{
					model.Num=Convert.ToInt32(dt.Rows[0]["Num"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["Note"]))
				{
					model.Note=Convert.ToString(dt.Rows[0]["Note"]);
				}
				if(!Convert.IsDBNull(dt.Rows[0]["Price"]))
				{
					model.Price=Convert.ToDouble(dt.Rows[0]["Price"]);
				}
				return model;
			}
			else
			{
				return null;
			}
        }
		
        /// <summary>
        /// 获得单个字段的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string rs=string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is spliced in as the selected column expression, and strFilter as the
            // whole WHERE condition.
            strSql.Append(string.Format("select top 1 {0} from YbTrustServe",strSingle));
            if (strFilter!="")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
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
            if(dt != null && dt.Rows.Count > 0)
            {
                // rs is set only when strSingle, compared in upper case, is exactly Num, Note or
                // Price. For example, "max(Price)" still runs the query but returns an empty
                // string, as does a NULL value.
                if ("NUM".Equals(strSingle.ToUpper()))
                {
                    if (dt.Rows[0]["Num"] != DBNull.Value)
                    {
                        rs = dt.Rows[0]["Num"].ToString();
                    }
                }
                if ("NOTE".Equals(strSingle.ToUpper()))
                {
                    if (dt.Rows[0]["Note"] != DBNull.Value)
                    {
                        rs = dt.Rows[0]["Note"].ToString();
                    }
                }
                if ("PRICE".Equals(strSingle.ToUpper()))
                {
                    if (dt.Rows[0]["Price"] != DBNull.Value)
                    {
                        rs = dt.Rows[0]["Price"].ToString();
                    }
                }
            }
            return rs.ToString();
        }

        /// <summary>
        /// 获得数据行数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // rs stays 0 when the query throws, because dt is then left null.
            int rs=0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbTrustServe ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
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
            if (dt != null)
            {
                // On success, Count(*) always yields exactly one row, so the value read here is
                // the count.
                if (dt.Rows[0] != null)
                {
                    rs = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
			return rs;
        }

        /// <summary>
        /// 主要用于带有子表的外键关联提交
        /// </summary>
        public DictionaryEntry TAdd(EntYbTrustServe entity)
        {
            // When ChangeProperty is null, the returned DictionaryEntry keeps a null Key and a
            // null Value.
            DictionaryEntry de = new DictionaryEntry();
            string SQLCmd = string.Empty;
            List<SqlMetaData> lsSource = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (lsSource != null)
            {
                SQLCmd = SqlBuilder.BuilderSQL(lsSource, "ADD", "YbTrustServe", out parameters);
                // In T-SQL, "--" starts a comment, so the appended GUID does not change the
                // statement. It makes each key distinct even when two entities produce identical
                // SQL. Value carries the parameter array needed to run it.
                de.Key = SQLCmd + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }

        /// <summary>
        /// 主要用于带有子表的外键关联提交
        /// </summary>
        public DictionaryEntry TUpdate(EntYbTrustServe entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string SQLCmd = string.Empty;
            List<SqlMetaData> lsSource = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (lsSource != null)
            {
                SQLCmd = SqlBuilder.BuilderSQL(lsSource, "EDIT", "YbTrustServe", out parameters);
                // Same key scheme as TAdd for the EDIT statement, so several updates built from
                // equal SQL still get separate keys.
                de.Key = SQLCmd + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }

        /// <summary>
        /// 主要用于带有子表的外键关联提交
        /// </summary>
        public DictionaryEntry TDelete(EntYbTrustServe entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string SQLCmd = string.Empty;
            List<SqlMetaData> lsSource = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (lsSource != null)
            {
                SQLCmd = SqlBuilder.BuilderSQL(lsSource, "DEL", "YbTrustServe", out parameters);
                // Same key scheme for the DEL statement; nothing is sent to the database until the
                // caller runs the returned pair.
                de.Key = SQLCmd + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
        }
        #endregion
    }
}
