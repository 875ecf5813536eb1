/*
 * Reads and writes rows of the YbTrustUser table through the static DbHelper and SqlBuilder
 * helpers, and maps each row onto an EntYbTrustUser with six columns: UserName, StartDate,
 * EndDate, Num, Status and Flag. Writes take the entity's ChangeProperty list of SqlMetaData and
 * turn it into SQL and a DbParameter array with SqlBuilder.BuilderSQL, using the mode string ADD,
 * EDIT or DEL. The SQL either runs at once or goes back to the caller with its parameters to run
 * later. Reads either bind the userName and flag key pair as parameters, append caller-supplied
 * SQL fragments, or call the "pagination" stored procedure.
 */
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbTrustUser
	/// </summary>
	public class YbTrustUserDAL: IYbTrustUserDAL
	{
	    #region 获取数据

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>查询结果数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL text goes unchanged to DbHelper and no parameters are bound.
            return DbHelper.GetDataSet(sql);
        }

        #endregion

        #region 存在方法

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="userName">userName</param>
        /// <param name="flag">flag</param>
        /// <returns>true 存在记录,false不存在记录</returns>
        public bool Exists(string userName,int flag)
        {
            // A row exists when it matches the pair userName and flag; both values are bound as
            // parameters, not spliced into the SQL text.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from YbTrustUser");
			strSql.Append(" where ");
			strSql.Append("userName=@userName and flag=@flag"); 
			// Values are assigned by index after construction, so this list's order must match the
			// assignments below: index 0 is @userName and index 1 is @flag.
			List<SqlMetaData> ParmLT=new List<SqlMetaData>(){
					new SqlMetaData("@userName", DbType.String,true),
					new SqlMetaData("@flag", DbType.Int32,true)			};
			ParmLT[0].ColValue =  userName;
			ParmLT[1].ColValue =  flag;

				    // DbHelper.Exists runs the count query with the bound parameters and reduces
				    // its result to a bool.
				    bool flagExist=DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(ParmLT));

                    // A DbHelper instance is created and disposed at once with an empty body; any
                    // effect comes only from its constructor and Dispose.
                    using (new DbHelper())
            {
            }

            return flagExist;

        }

        #endregion

        #region 新增、修改、删除方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>true 成功,false 失败</returns>
        public bool Add(EntYbTrustUser entity)
        {

            bool flag = true;
            string strSql = string.Empty;
            // When ChangeProperty is null, the method returns false and sends nothing to the
            // database.
            List<SqlMetaData> lstParm = entity.ChangeProperty;
            DbParameter[] Parms = null;

            if (lstParm != null)
            {
                 // "ADD" selects the statement kind, and Parms receives the DbParameter array that
                 // BuilderSQL builds from the same list.
                 strSql = SqlBuilder.BuilderSQL(lstParm, "ADD", "YbTrustUser", out Parms);

                try
                {
                    // k is the affected-row count that ExecuteCommand reports.
                    int k = DbHelper.ExecuteCommand(strSql, Parms);
                    if (k > 0)
                    {
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                flag = false; ;
            }
            return flag;

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>true 成功，false 失败</returns>
        public bool Update(EntYbTrustUser entity)
        {

            // flag starts false, so the method returns true only when at least one row is
            // affected.
            bool flag = false;
            string strSql=string.Empty;
            List<SqlMetaData> lstParm = entity.ChangeProperty;
            DbParameter[] Parms = null;

            if (lstParm != null)
            {
                // "EDIT" makes BuilderSQL produce an update, and the same SqlMetaData list
                // supplies the changed values and their parameters.
                strSql = SqlBuilder.BuilderSQL(lstParm, "EDIT", "YbTrustUser", out Parms);

                try
                {
                        int k = DbHelper.ExecuteCommand(strSql.ToString(), Parms);
                        if (k > 0)
                        {
                            flag = true;
                        }
                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                flag = false; 
            }
            return flag;

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>true 成功，false 失败</returns>
        public bool Delete(EntYbTrustUser entity)
        {

            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstParm = entity.ChangeProperty;
            DbParameter[] Parms = null;

            if (lstParm != null)
            {
                // "DEL" makes BuilderSQL produce a delete; BuilderSQL decides from the list which
                // columns identify the row.
                strSql = SqlBuilder.BuilderSQL(lstParm, "DEL", "YbTrustUser", out Parms);

                try
                {
                    int k = DbHelper.ExecuteCommand(strSql.ToString(), Parms);
                    if (k > 0)
                    {
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;
                }
            }
            else
            {
                flag = false; 
            }
            return flag;

        }

        #endregion

        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="userName">userName</param>
        /// <param name="flag">flag</param>
        /// <returns>数据实体</returns>
        public EntYbTrustUser GetEntity(string userName,int flag)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbTrustUser ");
			strSql.Append(" where ");
			strSql.Append("userName=@userName and flag=@flag"); 
			// Values are set by index, as in Exists: index 0 is userName and index 1 is flag.
			List<SqlMetaData> ParmLT=new List<SqlMetaData>(){
					new SqlMetaData("@userName", DbType.String,true),
					new SqlMetaData("@flag", DbType.Int32,true)			};
			ParmLT[0].ColValue =  userName;
			ParmLT[1].ColValue =  flag;

			// The entity is created before the query but is returned only when a row is found;
			// otherwise the method returns null.
			EntYbTrustUser model=new EntYbTrustUser();
			DataTable ds = null;

			try
            {
                ds = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(ParmLT));

                using (DbHelper db = new DbHelper()) ;
			}
			catch
			{
			    using (DbHelper db = new DbHelper()){};
			}
			
            // Only the first row is used, even if more than one row matches the pair.
            if (ds != null && ds.Rows.Count > 0)
            {
				// Each column is read by name and guarded by IsDBNull, so a NULL column leaves
				// that entity property at its default.
				if(!Convert.IsDBNull(ds.Rows[0]["UserName"]))
				{
					model.UserName = Convert.ToString(ds.Rows[0]["UserName"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["StartDate"]))
				{
					model.StartDate = Convert.ToDateTime(ds.Rows[0]["StartDate"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["EndDate"]))
				{
					model.EndDate = Convert.ToDateTime(ds.Rows[0]["EndDate"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["Num"]))
				{
					model.Num = Convert.ToInt32(ds.Rows[0]["Num"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["Status"]))
				{
					model.Status = Convert.ToInt32(ds.Rows[0]["Status"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["Flag"]))
				{
					model.Flag = Convert.ToInt32(ds.Rows[0]["Flag"]);
				}
                // The table is disposed after its values have been copied into the entity.
                ds.Dispose();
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
        /// <param name="intTop">前多少条</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrderBy">字段顺序</param>
        /// <returns>返回泛型集合对象</returns>
        public List<EntYbTrustUser> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A value of zero or less means no row limit; for example, intTop 10 produces "select
            // top 10 * ".
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbTrustUser ");
            // strWhere and strOrderBy are appended as raw SQL text, so they must be complete
            // fragments without the where or order by keywords.
            if (!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!String.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbTrustUser> alist = new List<EntYbTrustUser>();
            // The using block disposes the reader even if mapping throws; query errors are not
            // caught here and reach the caller.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            { 
				EntYbTrustUser model;
                while (dr.Read())
                {
                    model = new EntYbTrustUser();
					// Columns are read by position 0 to 5, so this relies on "select *" returning
					// UserName, StartDate, EndDate, Num, Status and Flag in that order.
					if(!Convert.IsDBNull(dr.GetValue(0)))
					{
						model.UserName = dr.GetString(0);
					}
					if(!Convert.IsDBNull(dr.GetValue(1)))
					{
						model.StartDate = dr.GetDateTime(1);
					}
					if(!Convert.IsDBNull(dr.GetValue(2)))
					{
						model.EndDate = dr.GetDateTime(2);
					}
					if(!Convert.IsDBNull(dr.GetValue(3)))
					{
						model.Num = dr.GetInt32(3);
					}
					if(!Convert.IsDBNull(dr.GetValue(4)))
					{
						model.Status = dr.GetInt32(4);
					}
					if(!Convert.IsDBNull(dr.GetValue(5)))
					{
						model.Flag = dr.GetInt32(5);
					}
                    alist.Add(model);
                }
                dr.Close();
                using (DbHelper db = new DbHelper()){};
            }
            return alist;

        }

        /// <summary>
        /// 获取分页对象数据
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">每页显示条数</param>
        /// <param name="page">当前索引页</param>
        /// <param name="total">总条数</param>
        /// <param name="orderby">0:正序排列,1逆序排列</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>返回泛型集合对象</returns>
        public List<EntYbTrustUser> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Each parameter carries its value in the constructor and goes to the "pagination"
            // stored procedure, which receives the table name, the column list "*", the sort
            // field, the page size, the page index, the order type and the where text.
            List<SqlMetaData> listParm = new List<SqlMetaData>();
            SqlMetaData ParmT = new SqlMetaData("@tblname", "YbTrustUser", DbType.String, false);
            listParm.Add(ParmT);
            ParmT = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            listParm.Add(ParmT);
            ParmT = new SqlMetaData("@fldName", sortField, DbType.String, false);
            listParm.Add(ParmT);
            ParmT = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            listParm.Add(ParmT);
            ParmT = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            listParm.Add(ParmT);
            // The documented meaning is 0 for ascending and 1 for descending order.
            ParmT = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            listParm.Add(ParmT);
            ParmT = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            listParm.Add(ParmT);
            
            List<EntYbTrustUser> listEnt = new List<EntYbTrustUser>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(listParm)))
			{
				// total is set to 0 before reading, so it stays 0 when the procedure returns no
				// second result set or that set has no row.
				total = 0;
				EntYbTrustUser model;
                while (dr.Read())
                {
                    model = new EntYbTrustUser();
					// Row mapping uses the same positions 0 to 5 as GetList, so the procedure must
					// return the columns in table order.
					if(!Convert.IsDBNull(dr.GetValue(0)))
					{
						model.UserName = dr.GetString(0);
					}
					if(!Convert.IsDBNull(dr.GetValue(1)))
					{
						model.StartDate = dr.GetDateTime(1);
					}
					if(!Convert.IsDBNull(dr.GetValue(2)))
					{
						model.EndDate = dr.GetDateTime(2);
					}
					if(!Convert.IsDBNull(dr.GetValue(3)))
					{
						model.Num = dr.GetInt32(3);
					}
					if(!Convert.IsDBNull(dr.GetValue(4)))
					{
						model.Status = dr.GetInt32(4);
					}
					if(!Convert.IsDBNull(dr.GetValue(5)))
					{
						model.Flag = dr.GetInt32(5);
					}
                    listEnt.Add(model);
                }

                // The procedure's second result set holds the total row count in its first column;
                // it is read as Int32 and widened into the long out parameter.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
                dr.Close();
                using (DbHelper db = new DbHelper()){};
            }
            return listEnt;
        }

        /// <summary>
        /// 获取满足筛选条件的实体对象
        /// </summary>
        /// <param name="strFilter">筛选条件</param>
        /// <returns>返回满足筛选条件的实体对象</returns>
        public EntYbTrustUser GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // Without an order by clause, "top 1" returns whichever row the server picks first
            // when several rows match.
            strSql.Append("select top 1 * from YbTrustUser ");
            strSql.Append(" where ");
            // strFilter is appended with no empty check, so it must hold a complete condition.
            strSql.Append(string.Format("{0}", strFilter));
			EntYbTrustUser model=new EntYbTrustUser();
			DataTable ds = null;

            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());

                using (DbHelper db = new DbHelper()) ;
            }
            catch 
            {
                // A failed query leaves ds null, and the method then returns null.
                using (DbHelper db = new DbHelper()) { };                
            }
            if (ds != null && ds.Rows.Count > 0)
            {
				if(!Convert.IsDBNull(ds.Rows[0]["UserName"]))
				{
					model.UserName = Convert.ToString(ds.Rows[0]["UserName"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["StartDate"]))
				{
					model.StartDate = Convert.ToDateTime(ds.Rows[0]["StartDate"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["EndDate"]))
				{
					model.EndDate = Convert.ToDateTime(ds.Rows[0]["EndDate"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["Num"]))
				{
					model.Num = Convert.ToInt32(ds.Rows[0]["Num"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["Status"]))
				{
					model.Status = Convert.ToInt32(ds.Rows[0]["Status"]);
				}
				if(!Convert.IsDBNull(ds.Rows[0]["Flag"]))
				{
					model.Flag = Convert.ToInt32(ds.Rows[0]["Flag"]);
				}
				
				return model;
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// 获取满足筛选条件的实体对象的一个字段
        /// </summary>
        /// <param name="strSingle">列名称</param>
        /// <param name="strFilter">筛选条件</param>
        /// <returns>字符串型的值</returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strResult = string.Empty;
            StringBuilder strSql=new StringBuilder();
            // strSingle becomes the select list as raw text, so the result table holds only that
            // column.
            strSql.Append(string.Format("select top 1 {0} from YbTrustUser", strSingle));
            // An empty filter omits the where clause, and the first row of the whole table is
            // read.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable ds = null;

            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());

                using (DbHelper db = new DbHelper()) ;
            }
            catch
            {
                using (DbHelper db = new DbHelper()) { };                
            }
            if (ds != null && ds.Rows.Count > 0)
            {
					// strSingle is matched case-insensitively against the six column names; for
					// example "num" becomes "NUM" and copies Num as a string. Because &&
					// short-circuits, only the matching column is looked up, which matters because
					// the table holds just that column. A name matching none leaves the result
					// empty.
					if("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["UserName"]))
					{
						strResult = ds.Rows[0]["UserName"].ToString();
					}					
					if("STARTDATE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["StartDate"]))
					{
						strResult = ds.Rows[0]["StartDate"].ToString();
					}					
					if("ENDDATE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["EndDate"]))
					{
						strResult = ds.Rows[0]["EndDate"].ToString();
					}					
					if("NUM" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Num"]))
					{
						strResult = ds.Rows[0]["Num"].ToString();
					}					
					if("STATUS" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Status"]))
					{
						strResult = ds.Rows[0]["Status"].ToString();
					}					
					if("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Flag"]))
					{
						strResult = ds.Rows[0]["Flag"].ToString();
					}			
            }
            return strResult.ToString();
        }

        /// <summary>
        /// 根据条件过滤后的记录数
        /// </summary>
        /// <param name="strFilter">过滤条件</param>
        /// <returns>返回记录数</returns>
        public int GetRecordCount(string strFilter)
        {
            int iRecordCount = 0;
            StringBuilder strSql=new StringBuilder();
            // Count(*) always returns exactly one row, so the count is the first cell of that row.
            strSql.Append("select Count(*) from YbTrustUser ");
            // A null or empty filter counts every row in the table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable ds = null;

            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());

                using (DbHelper db = new DbHelper()) ;
            }
            catch
            {
                using (DbHelper db = new DbHelper()) { };
            }
            // A failed query leaves ds null, and the method then returns 0.
            if (ds != null && ds.Rows[0] != null)
            {
                iRecordCount = Convert.ToInt32(ds.Rows[0][0]);
            }
            return iRecordCount;
        }
        
        #endregion  BasicMethod
        #region  ExtensionMethod

        #region 事务执行SQL语句
        /// <summary>
        /// 执行SQL事务的新增方法
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>sql + GUID和参数集合</returns>
        public DictionaryEntry TAdd(EntYbTrustUser entity)
        {
            // When ChangeProperty is null, the method returns a default DictionaryEntry whose Key
            // and Value are both null.
            DictionaryEntry dict=new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstParm = entity.ChangeProperty;
            DbParameter[] Parms = null;
            if (lstParm != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstParm, "ADD", "YbTrustUser", out Parms);

                // In T-SQL, "--" starts a comment that runs to the end of the line, so the GUID
                // does not change the statement. The GUID keeps keys distinct, so two identical
                // inserts can both be stored in one keyed collection.
                dict.Key = strSql + "--" + Guid.NewGuid().ToString();
                // Value holds the DbParameter array that matches the placeholders in the SQL held
                // in Key.
                dict.Value = Parms;
            }
            return dict;
        }

        /// <summary>
        /// 执行SQL事务的修改方法
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>sql + GUID和参数集合</returns>
        public DictionaryEntry TUpdate(EntYbTrustUser entity)
        {
            DictionaryEntry dict=new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstParm = entity.ChangeProperty;
            DbParameter[] Parms = null;
            if (lstParm != null)
            {
                // This works like TAdd with "EDIT": the statement is built and returned with a
                // unique key, but it is not executed here.
                strSql = SqlBuilder.BuilderSQL(lstParm, "EDIT", "YbTrustUser", out Parms);

                dict.Key = strSql + "--" + Guid.NewGuid().ToString();
                dict.Value = Parms;
            }
            return dict;
        }

        /// <summary>
        /// 执行SQL事务的删除方法
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>sql + GUID和参数集合</returns>
        public DictionaryEntry TDelete(EntYbTrustUser entity)
        {
            DictionaryEntry dict=new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstParm = entity.ChangeProperty;
            DbParameter[] Parms = null;
            if (lstParm != null)
            {
                // This works like TAdd with "DEL": the caller must run the returned SQL and
                // parameters itself, for example inside a transaction.
                strSql = SqlBuilder.BuilderSQL(lstParm, "DEL", "YbTrustUser", out Parms);

                dict.Key = strSql + "--" + Guid.NewGuid().ToString();
                dict.Value = Parms;
            }
            return dict;
        }

        #endregion

        #endregion  ExtensionMethod
    }
}
