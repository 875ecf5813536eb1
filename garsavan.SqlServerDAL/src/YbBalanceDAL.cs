/*
 * Maps rows of the YbBalance table, each holding a UserName and a Money value, to EntYbBalance
 * objects through the static DbHelper. Writes go through SqlBuilder, which turns an entity's
 * ChangeProperty list into SQL text plus a DbParameter array. Add, Update and Delete run that SQL
 * at once, while TAdd, TUpdate and TDelete only return it paired with its parameters for a caller
 * to run later. Reads either bind userName as a parameter, splice caller-given filter and order
 * text into the statement, or call the pagination stored procedure. Several methods catch database
 * exceptions and report them as false, null, an empty string or zero.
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
    public class YbBalanceDAL : IYbBalanceDAL 
    {
        #region  实现-START

        #region  BasicMethod

		/// <summary>
		/// Runs the caller's SQL text as given and returns DbHelper's DataSet; nothing here limits
		/// it to the YbBalance table.
		/// </summary>
		public DataSet GetDataSet(string sql){
			return DbHelper.GetDataSet(sql);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string userName)
			{
				// The name is bound through the @userName parameter rather than spliced into the
				// text, and the true or false answer comes from DbHelper.Exists running this count
				// query.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("select count(1) from YbBalance");
				strSql.Append(" where ");
				strSql.Append("userName=@userName");
				List<SqlMetaData> ls = new List<SqlMetaData>()
				{
				   new SqlMetaData("@userName",DbType.String,true)
				};
				// The value has to be set before CreateParameter is called below, so that the
				// created parameter carries it.
				ls[0].ColValue = userName;
				bool st = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(ls));
				return st;
			}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbBalance entity)
		{
            // Returns true only when the command affects at least one row; a null ChangeProperty
            // list skips the database, and a thrown exception is caught, and both also give false.
            bool st = false;
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "ADD", "YbBalance", out prams);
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
        public bool Update(EntYbBalance entity)
        {
            // Same flow as Add but in EDIT mode; an update that touches zero rows returns false
            // exactly as an error does.
            bool st = false;
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "EDIT", "YbBalance", out prams);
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
		public bool Delete(EntYbBalance entity)
		{
            // Same flow as Add in DEL mode; true only when at least one row was removed.
            bool st = false;
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "DEL", "YbBalance", out prams);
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
		public EntYbBalance GetEntity(string userName)
		{
			// Only the first returned row is mapped. A query exception is swallowed and leaves dt
			// null, so a database error and an unknown user both end in null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbBalance ");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			List<SqlMetaData> ls = new List<SqlMetaData>()
			{
			   new SqlMetaData("@userName",DbType.String,true)
			};
			ls[0].ColValue = userName;
			EntYbBalance entity=new EntYbBalance();
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(ls));
			}
			catch
			{ }

			if(dt!=null&&dt.Rows.Count>0)
			{
				// Each column is copied only when it is not DBNull, so a NULL Money leaves the
				// entity's default value in place.
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
				{
					entity.Money=Convert.ToDouble(dt.Rows[0]["Money"]);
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
        /// Builds the query from its parts: for intTop 5, strWhere "Money&gt;0" and strOrderBy
        /// "Money desc" it runs "select top 5 *  from YbBalance  where Money&gt;0 order by Money
        /// desc"; intTop 0 or less returns every row.
        /// </summary>
        public List<EntYbBalance> GetList(int intTop, string strWhere, string strOrderBy)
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
            strSql.Append(" from YbBalance ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbBalance> m_ListEntity = new List<EntYbBalance>();
            // There is no catch here, so an exception from ExecuteReader or a read reaches the
            // caller.
            using ( DbDataReader dr =DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbBalance entity = new EntYbBalance();
					
					// Columns are read by position, so this relies on select * returning UserName
					// first and Money second, with Money coming back as a double for GetDouble.
					if (!Convert.IsDBNull(dr.GetValue(0)))
 			        {
                    entity.UserName = dr.GetString(0);
                    }
					if (!Convert.IsDBNull(dr.GetValue(1)))
 			        {
                    entity.Money = dr.GetDouble(1);
                    }
					

                    m_ListEntity.Add(entity);
                }
                dr.Close();
            }
            return m_ListEntity;
        }

        /// <summary>
        /// 获得数据列表 Procedure
        /// </summary>
        public List<EntYbBalance> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Collects the seven inputs of the pagination procedure: table name, a field list
            // fixed to *, sort field, page size, page index, order type and filter text.
            List<SqlMetaData> m_ArrSqlMetaData = new List<SqlMetaData>();
            SqlMetaData sqlMD = new SqlMetaData("@tblname", "YbBalance", DbType.String, false); ;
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

            List<EntYbBalance> m_ListEntity = new List<EntYbBalance>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure,
                DbHelper.CreateParameter(m_ArrSqlMetaData)))
            {
                // Set before reading so total stays 0 when no second result set or no count row
                // follows.
                total = 0;
                while (dr.Read())
                {
                    EntYbBalance entity = new EntYbBalance();

					if (!Convert.IsDBNull(dr.GetValue(0)))
 			        {
                    entity.UserName = dr.GetString(0);
                    }
					if (!Convert.IsDBNull(dr.GetValue(1)))
 			        {
                    entity.Money = dr.GetDouble(1);
                    }
					
                    m_ListEntity.Add(entity);
                }
                // The second result set's first column is the total count; it is read as Int32 and
                // widened into the long out value.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return m_ListEntity;
        } 
		/// <summary>
		/// 根据条件获得一个实体
		/// </summary>
		public EntYbBalance GetEntityByFilter(string strFilter)
		{
			// where is always appended, so strFilter must be a complete condition; with top 1, a
			// filter such as "Money>100" maps only the first matching row the database returns.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select top 1 * from YbBalance ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));
			EntYbBalance entity=new EntYbBalance();
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString());
			}
			catch{}
			
			// A null table means the query threw; that case and an empty result both return null.
			if(dt==null){
			    return null;
			}
			if(dt.Rows.Count>0)
			{
				if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
				{
					entity.Money=Convert.ToDouble(dt.Rows[0]["Money"]);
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
			// Returns the first matching row's value as text, or an empty string when there is no
			// row, the query throws or the column is not recognised.
			string strValus=string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append(string.Format("select top 1 {0} from YbBalance",strSingle));
			// Only an exactly empty filter leaves out the where clause.
			if(strFilter!="")
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString());
			}
			catch{}

			if (dt != null && dt.Rows.Count > 0)
            {
            
					// strSingle is matched case-insensitively against the two known columns:
					// "money" returns the Money value as a string, while an expression such as
					// count(*) still runs but yields the empty string.
					if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
					{
						strValus=dt.Rows[0]["UserName"].ToString();
					}
					if ("MONEY" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Money"]))
					{
						strValus=dt.Rows[0]["Money"].ToString();
					}
            	
			}
			return strValus.ToString();
		}
		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
			// Returns 0 when the count query throws, since dt stays null; otherwise the single
			// scalar cell is converted to int.
			int int_get=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Count(*) from YbBalance ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}
			DataTable dt=null;
			try
			{
				 dt = DbHelper.GetDataTable(strSql.ToString());
			}
			catch{}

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
		public DictionaryEntry TAdd(EntYbBalance entity)
		{
			 // Builds the insert without running it: the entry's Key holds the SQL text and its
			 // Value the matching parameter array.
			 DictionaryEntry res=new DictionaryEntry();				
			string strSql=string.Empty;
			 List<SqlMetaData> ls=entity.ChangeProperty;
			 DbParameter[] prams = null;
			if(ls!=null)
			{
				//拼装SQL
				strSql=SqlBuilder.BuilderSQL(ls,"ADD","YbBalance",out prams);
				// "--" starts a SQL line comment, so the GUID after it does not change the
				// statement when run; it only makes each key distinct, so two identical inserts
				// built one after the other still get different keys.
				res.Key=strSql+"--"+Guid.NewGuid().ToString();
				res.Value=prams;
			}

			// With a null ChangeProperty this is the default entry, whose Key and Value are both
			// null.
			return res;
		}


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DictionaryEntry TUpdate(EntYbBalance entity)
        {
            // Same shape as TAdd in EDIT mode; the key again ends in a commented-out GUID.
            DictionaryEntry res = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "EDIT", "YbBalance", out prams);
                res.Key = strSql+"--"+Guid.NewGuid().ToString();
                res.Value = prams;
            }
            return res;
        }

        public DictionaryEntry TUpdate(EntYbBalance entity, string strwhere)
        {
            DictionaryEntry res = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> ls = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (ls != null)
            {
                //拼装SQL
                strSql = SqlBuilder.BuilderSQL(ls, "EDIT", "YbBalance", out prams);
                // strwhere goes after the built SQL but before "--", so it is part of the executed
                // text; since nothing is inserted between them, it must begin with its own leading
                // space.
                res.Key = strSql + strwhere + "--" + Guid.NewGuid().ToString();
                res.Value = prams;
            }
            return res;
        }


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public DictionaryEntry TDelete(EntYbBalance entity)
		{
			// Same shape as TAdd in DEL mode, returning the delete text and its parameters without
			// running them.
			DictionaryEntry res=new DictionaryEntry();			
			string strSql=string.Empty;
			 List<SqlMetaData> ls=entity.ChangeProperty;
			 DbParameter[] prams = null;
			if(ls!=null)
			{
				//拼装SQL
				strSql=SqlBuilder.BuilderSQL(ls,"DEL","YbBalance",out prams);
				res.Key=strSql+"--"+Guid.NewGuid().ToString();
				res.Value=prams;
			}
			return res;
		}
		
		#endregion
		#endregion END **************
    }
}
