/*
 * Reads and writes rows of the Ofsmallcard table through the shared DbHelper and SqlBuilder
 * helpers, returning DataSets, EntOfsmallcard objects, strings, counts or success flags. Insert,
 * update and delete take their column values from the entity's ChangeProperty list, which
 * SqlBuilder turns into a statement plus DbParameter array. The T-prefixed methods build that same
 * statement and parameters but return them instead of running them. Lookups by cardid are
 * parameterized; the filter, sort and where arguments of the other queries are pasted into the SQL
 * text as given. Most methods catch database exceptions and report them as false, null, empty or
 * zero.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using System.Collections.Generic;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:OfsmallcardDAL
	/// </summary>
	public class OfsmallcardDAL:IOfsmallcardDAL
	{

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>返回DataSet</returns>
        public DataSet GetDataSet(string sql)
        {
            // Runs the caller's SQL text unchanged; no table, filter or validation is added here.
            return DbHelper.GetDataSet(sql);
        }
        /// <summary>
        /// 删除一条或多条记录
        /// </summary>
        /// <returns></returns>
        public bool MyDelete(string strWhere)
        {
            // Stays false unless the command reports at least one affected row; an exception also
            // ends as false.
            bool result = false;
            // strWhere is appended right after the table name, so the caller must include the
            // where keyword itself; an empty string leaves the delete with no condition, so every
            // row is removed.
            string strSql = "delete Ofsmallcard ";
            strSql += strWhere;
            try
            {
                // Any positive affected-row count counts as success, so deleting ten rows and
                // deleting one both return true.
                int intResult = DbHelper.ExecuteCommand(strSql);
                if (intResult > 0)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="startIndex">开始行：称在为方法的参数里，方便大家理解这个索引的意思是从哪一行作为所查询记录的开始</param>
        /// <param name="pageSize">所查询的行数：在为方法的参数,称之为所查询记录的行数</param>
        /// <param name="sortExpress">排序字段：称之为为方法的参数，排序的字段，这样方便操作</param>
        /// <param name="strWhere">查询条件：称之为为方法的参数，查询的条件语句，要使用时跟在where关键字后面的条件语句</param>
        /// <returns></returns>
        public DataSet GetOfsmallcardPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // row_number numbers the rows in sortExpress order, giving each one an orderId that
            // the outer query filters on to cut out a single page.
            string strSql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,
                     Cardid,Classid,Cardname,DetailContent,Compty,Usecity,Usemethod,
                     Fullcostsite,Proare,ServiceNum,Classname from 
                     Ofsmallcard ";
            // strWhere is placed directly after the table name, so it must carry its own where
            // keyword; a null value passes this check but adds nothing when concatenated.
            if (strWhere != "") {
                strSql = strSql + strWhere;
            }
             // The page is the rows whose orderId lies in the half-open range (startIndex,
             // startIndex + pageSize]; for example startIndex 20 and pageSize 10 keep orderId 21
             // through 30.
             strSql = strSql + "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // Format runs over the whole assembled text, so literal braces inside sortExpress or
            // strWhere would be read as placeholders and would need to be doubled.
            strSql = string.Format(strSql, startIndex, pageSize);
            //执行SQL,返回DataSet;
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string cardid)
        {
            #region  SQL 文本格式
            // Counts rows whose cardid matches the bound @cardid parameter.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from Ofsmallcard");
            strSql.Append(" where ");
            strSql.Append("cardid=@cardid");
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            // The single metadata entry is created first and its value set afterwards, so
            // CreateParameter receives the cardid through ColValue.
            List<SqlMetaData> lstParameter = new List<SqlMetaData>{
                       new SqlMetaData("@cardid",DbType.String,true)
				};
            lstParameter[0].ColValue = cardid;
            #endregion
            #region execute sql of [select] to HandleData
            // The boolean comes entirely from DbHelper.Exists run on the count query.
            return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(lstParameter));
            #endregion
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntOfsmallcard entity)            
		{
            #region 验证实体类的合法性
            // Starts as false and turns true only when the insert reports affected rows.
            bool result = false;
            #endregion
            #region SQL 文本格式
            string strSql = string.Empty;
            // ChangeProperty supplies the columns and values that go into the statement; when it
            // is null no SQL is built and the method returns false without touching the database.
            List<SqlMetaData> lstParameter = entity.ChangeProperty;
            DbParameter[] parameters = null;
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            if (lstParameter != null)
            {
                // The "ADD" mode and table name tell SqlBuilder to produce an insert; the matching
                // parameters come back through the out argument.
                strSql = SqlBuilder.BuilderSQL(lstParameter, "ADD", "Ofsmallcard", out parameters);
                #endregion
                #region execute sql of [INSERT] to HandleData
                try
                {
                    // Success means one or more rows were affected; a thrown exception is caught
                    // below and reported as false.
                    int intResult = DbHelper.ExecuteCommand(strSql,parameters);
                    if (intResult > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else {
                result = false;
            }
            return result;
            #endregion
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntOfsmallcard entity)
		{
            #region 验证实体类的合法性
            bool result = false;
            #endregion
            #region SQL 文本格式
            string strSql = string.Empty;
            // The changed-property list drives the update text; a null list makes the method
            // return false with no database call.
            List<SqlMetaData> lstParameter = entity.ChangeProperty;
            DbParameter[] parameters = null;
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            if (lstParameter != null){
                // "EDIT" makes SqlBuilder build an update statement for Ofsmallcard along with its
                // parameters.
                strSql=SqlBuilder.BuilderSQL(lstParameter, "EDIT", "Ofsmallcard", out parameters);
                #endregion
                #region execute sql of [update] to HandleData
                try
                {
                    // Zero affected rows, for example when no row matches, returns false just like
                    // an exception does.
                    int intResult = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (intResult > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else {
                result = false;
            }
            return result;
            #endregion
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntOfsmallcard entity)
		{
            #region 验证实体类的合法性
            bool result = false;
            #endregion
            #region SQL 文本格式
            string strSql = string.Empty;
            // The entity's ChangeProperty list also decides which values the delete statement is
            // built from; null gives false.
            List<SqlMetaData> lstParameter = entity.ChangeProperty;
            DbParameter[] parameters = null;
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            if (lstParameter != null)
            {
                // "DEL" selects the delete form of the statement that SqlBuilder builds.
                strSql = SqlBuilder.BuilderSQL(lstParameter, "DEL", "Ofsmallcard", out parameters);
                #endregion
                #region execute sql of [delete] to HandleData
                try
                {
                    // true only when at least one row was removed; errors are swallowed and
                    // reported as false.
                    int intResult = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (intResult > 0)
                    {
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            else {
                result = false;
            }
            return result;
            #endregion
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntOfsmallcard GetEntity(string cardid)
		{
            #region  SQL 文本格式
            // Selects every column of the rows whose cardid equals the bound parameter.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from Ofsmallcard ");
            strSql.Append(" where ");
            strSql.Append("cardid=@cardid");
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            List<SqlMetaData> lstParameter = new List<SqlMetaData>{
                       new SqlMetaData("@cardid",DbType.String,true)
				};
            lstParameter[0].ColValue = cardid;
            #endregion
            #region execute sql of [select] to HandleData
            // Created up front but handed back only when a row is found; otherwise the method
            // returns null.
            EntOfsmallcard ent = new EntOfsmallcard();
            DataTable dt = null;
            try
            {
                // An exception here leaves dt null, which the check below turns into a null
                // result.
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstParameter));
            }
            catch
            {
            }
            #endregion
            #region Convert the DataTable HandleData to BaseEntity
            // Only the first row is mapped, so if several rows share the cardid the others are
            // ignored.
            if(dt!=null && dt.Rows.Count > 0)
			{
				// Each column is copied only when it is not DBNull, so a null column leaves that
				// property at the entity's default value.
				if (!Convert.IsDBNull(dt.Rows[0]["Cardid"]))
				{
                    ent.Cardid = Convert.ToString(dt.Rows[0]["Cardid"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Classid"]))
				{
                    ent.Classid = Convert.ToString(dt.Rows[0]["Classid"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Cardname"]))
				{
                    ent.Cardname = Convert.ToString(dt.Rows[0]["Cardname"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["DetailContent"]))
				{
                    ent.DetailContent = Convert.ToString(dt.Rows[0]["DetailContent"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Compty"]))
				{
                    ent.Compty = Convert.ToString(dt.Rows[0]["Compty"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Usecity"]))
				{
                    ent.Usecity = Convert.ToString(dt.Rows[0]["Usecity"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Usemethod"]))
				{
                    ent.Usemethod = Convert.ToString(dt.Rows[0]["Usemethod"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Fullcostsite"]))
				{
                    ent.Fullcostsite = Convert.ToString(dt.Rows[0]["Fullcostsite"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Proare"]))
				{
                    ent.Proare = Convert.ToString(dt.Rows[0]["Proare"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["ServiceNum"]))
				{
                    ent.ServiceNum = Convert.ToString(dt.Rows[0]["ServiceNum"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Classname"]))
				{
                    ent.Classname = Convert.ToString(dt.Rows[0]["Classname"]);
				}

            //释放内存
            dt.Dispose();
                // The DataTable is disposed only on this path, once all columns have been copied
                // into the entity.
                return ent;
            }
            else
            {
                // Reached both when the query failed and when no row matched, so callers cannot
                // tell the two apart.
                return null;
            }
            #endregion
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntOfsmallcard> GetList(int intTop, string strWhere, string strOrderBy)
		{
            #region SQL 文本格式
            StringBuilder strSql=new StringBuilder();
			// A positive intTop limits the result with top N; zero or a negative value returns all
			// matching rows.
			if (intTop > 0)
			{
                strSql.Append(string.Format("select top {0} * ", intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
            strSql.Append(" from Ofsmallcard ");
                // Unlike MyDelete, the where keyword is added here, so strWhere must hold only the
                // condition; null and empty both skip it.
                if (!string.IsNullOrEmpty(strWhere)) {
                    strSql.Append(" where " + strWhere);
                }

                if (!string.IsNullOrEmpty(strOrderBy)) {
                    strSql.Append(" order by " + strOrderBy);
                }
            #endregion
            #region execute sql of [select] to HandleData
            List<EntOfsmallcard> lst = new List<EntOfsmallcard>();
            // Exceptions from the reader are not caught in this method, so a failing query
            // propagates to the caller.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntOfsmallcard ent = new EntOfsmallcard();
                    // Columns are read by position 0 to 10, which relies on select * returning
                    // them in the order Cardid, Classid, Cardname, DetailContent, Compty, Usecity,
                    // Usemethod, Fullcostsite, Proare, ServiceNum, Classname.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        // GetString expects a string column at this position and throws if the
                        // stored type differs.
                        ent.Cardid = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        ent.Classid = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        ent.Cardname = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        ent.DetailContent = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        ent.Compty = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        ent.Usecity = dr.GetString(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        ent.Usemethod = dr.GetString(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        ent.Fullcostsite = dr.GetString(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        ent.Proare = dr.GetString(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        ent.ServiceNum = dr.GetString(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        ent.Classname = dr.GetString(10);
                    }
                    lst.Add(ent);
                }
                //释放内存
                dr.Close();
            }
            return lst;
            #endregion
            }
        /// <summary>
        /// 获得数据列表-一表
        /// </summary>
        public List<EntOfsmallcard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere) {
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            // Builds the seven inputs for the pagination stored procedure: table name, field list,
            // sort field, page size, page index, order type and filter.
            List<SqlMetaData> lstParameter = new List<SqlMetaData>();
                   //0)parameter name,1)parameter value,2)parameter DBType,3)whether or not output parameter
                   SqlMetaData ent = new SqlMetaData("@tblname", "Ofsmallcard", DbType.String, false);  
                   lstParameter.Add(ent);
                   ent = new SqlMetaData("@strGetFields", "*", DbType.String, false);  
                   lstParameter.Add(ent);
                   ent = new SqlMetaData("@fldName", sortField, DbType.String, false);  
                   lstParameter.Add(ent);
                   ent = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);  
                   lstParameter.Add(ent);
                   ent = new SqlMetaData("@PageIndex", page, DbType.Int32, false);  
                   lstParameter.Add(ent);
                   ent = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);  
                   lstParameter.Add(ent);
                   ent = new SqlMetaData("@strWhere", strWhere, DbType.String, false);  
                   lstParameter.Add(ent);
                   #endregion
            #region execute sql of [select] to HandleData
            List<EntOfsmallcard> lstEnt = new List<EntOfsmallcard>();
            // The procedure is expected to return the page rows first and the total count in a
            // second result set.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lstParameter)))
            {
                // total is set before any reading so the out parameter has a value even when no
                // count result set comes back.
                total = 0;
                while (dr.Read())
                {
                    EntOfsmallcard entOfsmallcard = new EntOfsmallcard();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entOfsmallcard.Cardid = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entOfsmallcard.Classid = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entOfsmallcard.Cardname = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entOfsmallcard.DetailContent = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entOfsmallcard.Compty = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entOfsmallcard.Usecity = dr.GetString(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entOfsmallcard.Usemethod = dr.GetString(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entOfsmallcard.Fullcostsite = dr.GetString(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entOfsmallcard.Proare = dr.GetString(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entOfsmallcard.ServiceNum = dr.GetString(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entOfsmallcard.Classname = dr.GetString(10);
                    }
                    lstEnt.Add(entOfsmallcard);
                }
                // Moves past the page rows to the next result set and reads its first column of
                // the first row as the total count.
                if (dr.NextResult())
                {
                    if (dr.Read())
                    {
                        // The count is read as a 32-bit integer and widened into the long out
                        // parameter.
                        total = dr.GetInt32(0);
                    }
                }
                dr.Close();
            }
            return lstEnt;
            #endregion
        }

        /// <summary>
        /// 获得一个数据实体
        /// </summary>
        public EntOfsmallcard GetEntityByFilter(string strFilter)
        {
            #region  SQL 文本格式
            // top 1 keeps only the first row that matches the caller's condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from Ofsmallcard ");
            strSql.Append(" where ");
            // where is always appended, so strFilter must be a non-empty condition without the
            // where keyword.
            strSql.Append(string.Format("{0}", strFilter));
            #endregion
            #region execute sql of [select] to HandleData
            EntOfsmallcard ent = new EntOfsmallcard();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            #endregion

            #region return null
            // A failed query leaves dt null and produces null instead of an empty entity.
            if (dt == null)
            {
                return null;
            }
            #endregion
            #region Convert the DataTable HandleData to BaseEntity
            // With no matching row the method also returns null; otherwise only non-null columns
            // are copied.
            if(dt.Rows.Count > 0)
			{
				if (!Convert.IsDBNull(dt.Rows[0]["Cardid"]))
				{
                    ent.Cardid = Convert.ToString(dt.Rows[0]["Cardid"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Classid"]))
				{
                    ent.Classid = Convert.ToString(dt.Rows[0]["Classid"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Cardname"]))
				{
                    ent.Cardname = Convert.ToString(dt.Rows[0]["Cardname"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["DetailContent"]))
				{
                    ent.DetailContent = Convert.ToString(dt.Rows[0]["DetailContent"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Compty"]))
				{
                    ent.Compty = Convert.ToString(dt.Rows[0]["Compty"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Usecity"]))
				{
                    ent.Usecity = Convert.ToString(dt.Rows[0]["Usecity"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Usemethod"]))
				{
                    ent.Usemethod = Convert.ToString(dt.Rows[0]["Usemethod"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Fullcostsite"]))
				{
                    ent.Fullcostsite = Convert.ToString(dt.Rows[0]["Fullcostsite"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Proare"]))
				{
                    ent.Proare = Convert.ToString(dt.Rows[0]["Proare"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["ServiceNum"]))
				{
                    ent.ServiceNum = Convert.ToString(dt.Rows[0]["ServiceNum"]);
				}
				if (!Convert.IsDBNull(dt.Rows[0]["Classname"]))
				{
                    ent.Classname = Convert.ToString(dt.Rows[0]["Classname"]);
				}
			
			return ent;
            }
            else
            {
                return null;
            }
            #endregion
        }

        /// <summary>
        /// 返回某一列的值
        /// </summary>
        public string GetSingleValue(string strSingle,string strFilter)
        {
            #region 预定义
            string strSingleValue = string.Empty;
            #endregion
            #region  SQL 文本格式
            StringBuilder strSql = new StringBuilder();
            // strSingle is placed in the select list as given, and top 1 keeps only the first row.
            strSql.Append(string.Format("select top 1 {0} from Ofsmallcard", strSingle));
            // The filter is optional here; an empty string queries the whole table and returns the
            // value from whichever row comes first.
            if (strFilter != "") {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            #endregion
            #region execute sql of [select] to HandleData
            DataTable dt = null;
            try
            {
                // A query error is swallowed and leaves dt null, which ends in an empty-string
                // result.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // Without a row the method returns the empty string it started with.
            if (dt != null && dt.Rows.Count > 0) {
			// strSingle is matched case-insensitively against the eleven known column names; for
			// example "cardname" becomes "CARDNAME" and reads the Cardname column. Any other name
			// or expression matches none of them and gives an empty string.
			if (("CARDID" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Cardid"]))
			{
                strSingleValue = dt.Rows[0]["Cardid"].ToString();
			}
			if (("CLASSID" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Classid"]))
			{
                strSingleValue = dt.Rows[0]["Classid"].ToString();
			}
			if (("CARDNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Cardname"]))
			{
                strSingleValue = dt.Rows[0]["Cardname"].ToString();
			}
			if (("DETAILCONTENT" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["DetailContent"]))
			{
                strSingleValue = dt.Rows[0]["DetailContent"].ToString();
			}
			if (("COMPTY" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Compty"]))
			{
                strSingleValue = dt.Rows[0]["Compty"].ToString();
			}
			if (("USECITY" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Usecity"]))
			{
                strSingleValue = dt.Rows[0]["Usecity"].ToString();
			}
			if (("USEMETHOD" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Usemethod"]))
			{
                strSingleValue = dt.Rows[0]["Usemethod"].ToString();
			}
			if (("FULLCOSTSITE" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Fullcostsite"]))
			{
                strSingleValue = dt.Rows[0]["Fullcostsite"].ToString();
			}
			if (("PROARE" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Proare"]))
			{
                strSingleValue = dt.Rows[0]["Proare"].ToString();
			}
			if (("SERVICENUM" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["ServiceNum"]))
			{
                strSingleValue = dt.Rows[0]["ServiceNum"].ToString();
			}
			if (("CLASSNAME" == strSingle.ToUpper()) && !Convert.IsDBNull(dt.Rows[0]["Classname"]))
			{
                strSingleValue = dt.Rows[0]["Classname"].ToString();
			}
			
            }
            // A DBNull value in the chosen column also yields the empty string, the same as no
            // row.
            return strSingleValue.ToString();
            #endregion
        }

        /// <summary>
        /// 返回记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            #region 预定义
            int recordCount = 0;
            #endregion

            #region  SQL 文本格式
            StringBuilder strSql = new StringBuilder();
            // Count(*) always returns exactly one row, so the lookup of the first row below has a
            // row to read when the query succeeds.
            strSql.Append("select Count(*) from Ofsmallcard ");
            // The where keyword is added only for a non-null, non-empty filter, so strFilter holds
            // just the condition.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            #endregion

            #region execute sql of [select] to HandleData
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            #endregion

            #region Convert the DataTable HandleData to BaseEntity
            // When the query failed dt is null and the count stays 0.
            if (dt != null && dt.Rows[0] != null)
            {
                recordCount = Convert.ToInt32(dt.Rows[0][0]);
            }
            return recordCount;
            #endregion
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntOfsmallcard entity)
        {
            // Returns the insert statement and its parameters without executing them; a null
            // ChangeProperty list leaves the entry with null Key and Value.
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            #region SQL 文本格式
            string strSql = string.Empty;
            List<SqlMetaData> lstParameter = entity.ChangeProperty;
            DbParameter[] parameters = null;
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            if (lstParameter != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstParameter, "ADD", "Ofsmallcard", out parameters);
                // "--" starts a SQL line comment, so the appended GUID does not change what the
                // statement does if the key text is run, while making the key different on every
                // call, even for identical statements.
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                // The DbParameter array built by SqlBuilder travels in Value, paired with the
                // statement text in Key.
                de.Value = parameters;
            }
            return de;
            #endregion
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntOfsmallcard entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            #region SQL 文本格式
            string strSql = string.Empty;
            List<SqlMetaData> lstParameter = entity.ChangeProperty;
            DbParameter[] parameters = null;
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            if (lstParameter != null)
            {
                // Builds the update form of the statement with the same Key layout, statement plus
                // "--" plus a new GUID, and nothing is sent to the database here.
                strSql = SqlBuilder.BuilderSQL(lstParameter, "EDIT", "Ofsmallcard", out parameters);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
            #endregion
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntOfsmallcard entity)
        {
            System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
            #region SQL 文本格式
            string strSql = string.Empty;
            List<SqlMetaData> lstParameter = entity.ChangeProperty;
            DbParameter[] parameters = null;
            #endregion
            #region Create List<SqlMetaData>,and add parameter to List<SqlMetaData>
            if (lstParameter != null)
            {
                // Same as TAdd and TUpdate but for the delete statement; the caller gets the text
                // and parameters and decides when to run them.
                strSql = SqlBuilder.BuilderSQL(lstParameter, "DEL", "Ofsmallcard", out parameters);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = parameters;
            }
            return de;
            #endregion
        }
		#endregion  BasicMethod
    }
}
