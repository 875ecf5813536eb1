/*
 * Maps rows of the YbUserFavor table, each holding a UserName and a SysNames string, to
 * EntYbUserFavor objects through the static DbHelper. Inserts, updates and deletes are built by
 * SqlBuilder from the entity's ChangeProperty list. Add, Update and Delete run that SQL straight
 * away, while TAdd, TUpdate and TDelete return the text and parameters as a DictionaryEntry for
 * later execution. Reads bind userName as a parameter, splice caller-given filter and order text,
 * or call the pagination stored procedure. After their query, several readers create a new
 * DbHelper and call Dispose on it.
 */
using System;
using garsavan.Entity;
using garsavan.IDAL;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using garsavan.Utility;
using System.Data.Common;
namespace garsavan.SqlServerDAL
{
    public class YbUserFavorDAL : IYbUserFavorDAL 
    {
        #region  实现-START

        #region  BasicMethod

		/// <summary>
		/// Passes the caller's SQL straight to DbHelper and returns the resulting DataSet, whatever
		/// table that SQL names.
		/// </summary>
		public DataSet GetDataSet(string sql){
			return DbHelper.GetDataSet(sql);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string userName)
			{
				// Counts rows whose userName equals the bound @userName parameter; DbHelper.Exists
				// runs the query and supplies the answer.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("select count(1) from YbUserFavor");
				strSql.Append(" where ");
				strSql.Append("userName=@userName");
				List<SqlMetaData> ls = new List<SqlMetaData>()
				{
				   new SqlMetaData("@userName",DbType.String,true)
				};
				ls[0].ColValue = userName;
                bool st = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(ls));
                // A fresh DbHelper is created and disposed only after Exists has returned
                // normally; an exception from the query skips this step.
                DbHelper dispose = new DbHelper();
                dispose.Dispose();


				return st;
			}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbUserFavor entity)
		{
            // True only when the insert affects at least one row; a null ChangeProperty list or
            // any caught exception gives false without telling the caller which.
            bool st = false;
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "ADD", "YbUserFavor", out prams);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql, prams);
                    if (rows > 0)
                    {
                        st = true;
                    }
                }
                catch
                {
                    st = false;
                }
            }
            else
            {
                st = false;
            }
            return st;
		}
		

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbUserFavor entity)
        {
            // EDIT mode; no matching row and a failed command both come back as false.
            bool st = false;
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "EDIT", "YbUserFavor", out prams);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), prams);
                    if (rows > 0)
                    {
                        st = true;
                    }
                }
                catch
                {
                    st = false;
                }
            }
            else
            {
                st = false;
            }
            return st;
        }


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbUserFavor entity)
		{
            // DEL mode; succeeds only when at least one row is affected, and exceptions are caught
            // and turned into false.
            bool st = false;
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "DEL", "YbUserFavor", out prams);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), prams);
                    if (rows > 0)
                    {
                        st = true;
                    }
                }
                catch
                {
                    st = false;
                }
            }
            else
            {
                st = false;
            }
            return st;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbUserFavor GetEntity(string userName)
		{
			// Maps the first row found for the user; when the query throws, dt stays null and the
			// method returns null as it does for an unknown user.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbUserFavor ");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			List<SqlMetaData> ls = new List<SqlMetaData>()
			{
			   new SqlMetaData("@userName",DbType.String,true)
			};
			ls[0].ColValue = userName;
			EntYbUserFavor entity=new EntYbUserFavor();
			DataTable dt=null;
			try
			{
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(ls));
                // The same create-and-dispose step appears in both the try and the catch branch,
                // so it runs whether or not GetDataTable threw.
                DbHelper dispose = new DbHelper();
                dispose.Dispose();
			}
			catch
			{
                DbHelper dispose = new DbHelper();
                dispose.Dispose();
			}

			if(dt!=null&&dt.Rows.Count>0)
			{
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				// SysNames is copied only when not DBNull, so a NULL column leaves the entity's
				// default value.
				if (!Convert.IsDBNull(dt.Rows[0]["SysNames"]))
				{
					entity.SysNames=Convert.ToString(dt.Rows[0]["SysNames"]);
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
        /// For intTop 10 and strWhere "SysNames&lt;&gt;''" this runs "select top 10 *  from
        /// YbUserFavor  where SysNames&lt;&gt;''"; intTop 0 or below returns every row, and empty
        /// order text adds no order by.
        /// </summary>
        public List<EntYbUserFavor> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql =new StringBuilder();
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbUserFavor ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbUserFavor> m_ListEntity = new List<EntYbUserFavor>();
            using ( DbDataReader dr =DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbUserFavor entity = new EntYbUserFavor();
					
					// Reads by position, assuming select * yields UserName first and SysNames
					// second, both as strings.
					if (!Convert.IsDBNull(dr.GetValue(0)))
 			        {
                    entity.UserName = dr.GetString(0);
                    }
					if (!Convert.IsDBNull(dr.GetValue(1)))
 			        {
                    entity.SysNames = dr.GetString(1);
                    }
					

                    m_ListEntity.Add(entity);
                }
                dr.Close();
                // Placed after Close inside the using block, so it runs only when every row has
                // been read without an exception.
                DbHelper dispose = new DbHelper();
                dispose.Dispose();
            }
            return m_ListEntity;
        }

        /// <summary>
        /// 获得数据列表 Procedure
        /// </summary>
        public List<EntYbUserFavor> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Supplies the pagination procedure with this table, all fields, the sort field, page
            // size, page index, order type and filter.
            List<SqlMetaData> m_ArrSqlMetaData = new List<SqlMetaData>();
            SqlMetaData sqlMD = new SqlMetaData("@tblname", "YbUserFavor", DbType.String, false); ;
            m_ArrSqlMetaData.Add(sqlMD);

            sqlMD = new SqlMetaData("@strGetFields","*", DbType.String, false);
            m_ArrSqlMetaData.Add(sqlMD);

            sqlMD = new SqlMetaData("@fldName", sortField, DbType.String, false);
            m_ArrSqlMetaData.Add(sqlMD);

            sqlMD = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            m_ArrSqlMetaData.Add(sqlMD);

            sqlMD = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            m_ArrSqlMetaData.Add(sqlMD);

            sqlMD = new SqlMetaData("@OrderType",orderby, DbType.Int32, false);
            m_ArrSqlMetaData.Add(sqlMD);

            sqlMD = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            m_ArrSqlMetaData.Add(sqlMD);

            List<EntYbUserFavor> m_ListEntity = new List<EntYbUserFavor>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure,
                DbHelper.CreateParameter(m_ArrSqlMetaData)))
            {
                // Assigned before reading so total is 0 when the procedure returns no count.
                total = 0;
                while (dr.Read())
                {
                    EntYbUserFavor entity = new EntYbUserFavor();

					if (!Convert.IsDBNull(dr.GetValue(0)))
 			        {
                    entity.UserName = dr.GetString(0);
                    }
					if (!Convert.IsDBNull(dr.GetValue(1)))
 			        {
                    entity.SysNames = dr.GetString(1);
                    }
					
                    m_ListEntity.Add(entity);
                }
                // A second result set, if present, carries the total row count in its first
                // column.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
                dr.Close();
                DbHelper dispose = new DbHelper();
                dispose.Dispose();
            }
            return m_ListEntity;
        } 
		/// <summary>
		/// 根据条件获得一个实体
		/// </summary>
		public EntYbUserFavor GetEntityByFilter(string strFilter)
		{
			// The where keyword is always added, so strFilter must be a full condition; only the
			// first row, via top 1, is ever mapped.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select top 1 * from YbUserFavor ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));
			EntYbUserFavor entity=new EntYbUserFavor();
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString());
                 // Runs in both branches, so the DbHelper is disposed whether or not the query
                 // threw.
                 DbHelper dispose = new DbHelper();
                 dispose.Dispose();
			}
			catch{
                        
                 DbHelper dispose = new DbHelper();
                 dispose.Dispose();
			}
			
			// A null table comes only from a caught exception; both it and zero rows return null.
			if(dt==null){
			    return null;
			}
			if(dt.Rows.Count>0)
			{
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["SysNames"]))
				{
					entity.SysNames=Convert.ToString(dt.Rows[0]["SysNames"]);
				}
				return entity;
			}
			else
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// 获得字段值
		/// </summary>
		public string GetSingleValue(string strSingle,string strFilter)
		{
			// Selects the requested column from the first matching row; the text is filled only
			// when strSingle names UserName or SysNames in any letter case, so "sysnames" returns
			// that column while any other expression returns an empty string.
			string strValus=string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append(string.Format("select top 1 {0} from YbUserFavor",strSingle));
			// Only the exact empty string drops the where clause.
			if(strFilter!="")
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString());
                 DbHelper dispose = new DbHelper();
                 dispose.Dispose();
			}
			catch{
                        
                 DbHelper dispose = new DbHelper();
                 dispose.Dispose();
			}
            
			

			if (dt != null && dt.Rows.Count > 0)
            {
            
					if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
					{
						strValus=dt.Rows[0]["UserName"].ToString();
					}
					if ("SYSNAMES" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["SysNames"]))
					{
						strValus=dt.Rows[0]["SysNames"].ToString();
					}
            	
			}
			return strValus.ToString();
		}
		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
			// A failed count query leaves dt null and the method returns 0; otherwise the one
			// scalar cell is converted to int.
			int int_get=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Count(*) from YbUserFavor ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString());
                 DbHelper dispose = new DbHelper();
                 dispose.Dispose();
			}
			catch{
                        
                 DbHelper dispose = new DbHelper();
                 dispose.Dispose();
			}

			if (dt != null && dt.Rows[0]!=null)
			{
				int_get = Convert.ToInt32(dt.Rows[0][0]);
			}
			return int_get;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		//在SQL组合中，增加一整数组SQL组合
		public DictionaryEntry TAdd(EntYbUserFavor entity)
		{
			 // Returns the insert SQL as the entry's Key and its parameter array as the Value
			 // instead of running it; a null ChangeProperty yields an entry with both left null.
			 DictionaryEntry res=new DictionaryEntry();				
			string strSql=string.Empty;
			 List<SqlMetaData> ls=entity.ChangeProperty;
			 DbParameter[] prams = null;
			if(ls!=null)
			{
				//拼装SQL
				strSql=SqlBuilder.BuilderSQL(ls,"ADD","YbUserFavor",out prams);
				// The GUID sits behind a "--" SQL line comment, so it has no effect on execution
				// but keeps identical statements from sharing a key.
				res.Key=strSql+"--"+Guid.NewGuid().ToString();
				res.Value=prams;
			}

			return res;
		}


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUserFavor entity)
        {
            // EDIT counterpart of TAdd: it returns the update text with a commented-out GUID
            // suffix together with its parameters, without running them.
            DictionaryEntry res = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "EDIT", "YbUserFavor", out prams);
                res.Key = strSql+"--"+Guid.NewGuid().ToString();
                res.Value = prams;
            }
            return res;
        }


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public DictionaryEntry TDelete(EntYbUserFavor entity)
		{
			// DEL counterpart of TAdd, returning the delete text and parameters unexecuted.
			DictionaryEntry res=new DictionaryEntry();			
			string strSql=string.Empty;
			 List<SqlMetaData> ls=entity.ChangeProperty;
			 DbParameter[] prams = null;
			if(ls!=null)
			{
				//拼装SQL
				strSql=SqlBuilder.BuilderSQL(ls,"DEL","YbUserFavor",out prams);
				res.Key=strSql+"--"+Guid.NewGuid().ToString();
				res.Value=prams;
			}
			return res;
		}
		
		#endregion
		#endregion END **************
    }
}
