/*
 * Provides the data access for the YbPaipai table, whose rows carry UserName, PaipaiName,
 * PaipaiPassword and DataType. Reads build SQL text, run it through the static DbHelper and copy
 * the columns into EntYbPaipai objects: by column name when a DataTable is used, and by column
 * position when a DbDataReader is used. Writes take the entity's ChangeProperty list and let
 * SqlBuilder.BuilderSQL turn it into an ADD, EDIT or DEL statement with parameters. The Add,
 * Update and Delete methods run that statement and report success as a bool. The TAdd, TUpdate and
 * TDelete methods only return the statement and its parameters for the caller to run later.
 */
using garsavan.IDAL; 
using System;
using System.Collections.Generic; 
using System.Data; 
using System.Data.Common; 
using System.Text;
using garsavan.Entity;
using garsavan.Utility;


namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// Holds no fields of its own, so every call depends only on its arguments and on the static
	/// DbHelper and SqlBuilder members.
	/// </summary>
	public class YbPaipaiDAL : IYbPaipaiDAL
	{
		//数据库的链接操作 
        /// <summary>
        /// 公用方法
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            // Passes the caller's complete SQL text through unchanged; this class adds no table
            // name or filter to it.
            return DbHelper.GetDataSet(sql);
        }
		#region  BasicMethod

		/// <summary>
		/// 是否已经存在该记录
		/// </summary>
		public bool Exists(string userName)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the rows for one user name, and DbHelper.Exists turns that count into the
			// boolean returned here.
			strSql.Append("select count(1) from YbPaipai");
			strSql.Append(" where ");
						strSql.Append("userName=@userName");
			List<SqlMetaData> pa_list = new List<SqlMetaData>();
							// The value is set through index 0 on the next line, so this must stay
							// the first entry in pa_list.
							pa_list.Add(new SqlMetaData("@userName",DbType.String,true));
						pa_list[0].ColValue = userName;
			// DbHelper.CreateParameter turns the SqlMetaData list into provider parameters, so
			// userName is sent as a bound value rather than written into the SQL text.
			bool Result = DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(pa_list));
            using (DbHelper dh = new DbHelper())
            {
                return Result;
            }
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbPaipai entity)
		{
            bool Result = false;
            string sql = string.Empty;
            // ChangeProperty supplies the columns to write; when it is null, the method returns
            // false without contacting the database.
            List<SqlMetaData> sqlparalist = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sqlparalist != null)
            {
                 // BuilderSQL builds the statement from the "ADD" mode, the table name and the
                 // change list, and fills parameters through the out argument; Update and Delete
                 // follow the same pattern with "EDIT" and "DEL".
                 sql = SqlBuilder.BuilderSQL(sqlparalist, "ADD", "YbPaipai", out parameters);
                 try
                 {
                     int rowAffected = 0;
                     // Success needs at least one affected row; an insert reporting 0 rows returns
                     // false.
                     rowAffected = DbHelper.ExecuteCommand(sql, parameters);
                     if (rowAffected > 0)
                         Result = true;
                 }
                 catch {
                     // Any exception from the command also ends as false, so the caller gets the
                     // same result as for a null change list.
                     Result = false;
                 }
            }
            else
            {
                Result = false;
            }
            return Result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbPaipai entity)
		{
            bool Result = false;
            string sql = string.Empty;
            List<SqlMetaData> sqlparalist = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sqlparalist != null)
            {
                // Runs the same flow as Add in EDIT mode; an update that matches no row gives
                // rowAffected 0 and so returns false.
                sql = SqlBuilder.BuilderSQL(sqlparalist, "EDIT", "YbPaipai", out parameters);
                try
                {
                    int rowAffected = 0;
                    rowAffected = DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (rowAffected > 0)
                        Result = true;
                }
                catch
                {
                    Result = false;
                }
            }
            else
            {
                Result = false;
            }
            return Result;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbPaipai entity)
		{
            bool Result = false;
            string sql = string.Empty;
            List<SqlMetaData> sqlparalist = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sqlparalist != null)
            {
               // In DEL mode, deleting a row that is not present gives 0 affected rows and returns
               // false rather than throwing.
               sql=SqlBuilder.BuilderSQL(sqlparalist, "DEL", "YbPaipai", out parameters);
                   try
                   {
                       int rowAffected = 0;
                        rowAffected = DbHelper.ExecuteCommand(sql.ToString(), parameters);
                        if ( rowAffected > 0 )
                            Result = true;
                   }
                   catch {
                       Result = false;
                   }
            }
            else
            {
                Result = false;
            }
            return Result;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbPaipai GetEntity(string userName)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbPaipai ");
			strSql.Append(" where ");
						strSql.Append("userName=@userName");
			List<SqlMetaData> pa_list = new List<SqlMetaData>();
							// Looks up the row by a bound @userName parameter, as Exists does.
							pa_list.Add(new SqlMetaData("@userName",DbType.String,true));
						pa_list[0].ColValue = userName;

			EntYbPaipai entity = new EntYbPaipai();
			DataTable dt =null;
            try
            {
                // If the query throws, the exception is caught and dt stays null, so the method
                // returns null just as it does for an unknown user name.
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(pa_list));
                using (DbHelper dh = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dh = new DbHelper())
                {
                }
            }
			// Only the first row is used, and its columns are read by name, so here the column
			// order in the table does not matter.
			if (dt != null && dt.Rows.Count > 0)
			{
								// Each property is set only when its column is not DBNull; a NULL
								// column leaves the property as a new EntYbPaipai holds it.
								if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString( dt.Rows[0]["UserName"]);
				}
																																				if(!Convert.IsDBNull(dt.Rows[0]["PaipaiName"]))
				{
					entity.PaipaiName=Convert.ToString( dt.Rows[0]["PaipaiName"]);
				}
																																				if(!Convert.IsDBNull(dt.Rows[0]["PaipaiPassword"]))
				{
					entity.PaipaiPassword=Convert.ToString( dt.Rows[0]["PaipaiPassword"]);
				}
																																				if(!Convert.IsDBNull(dt.Rows[0]["DataType"]))
				{
					// Convert.ToInt32 also accepts other numeric column types, unlike
					// reader.GetInt32 in GetList.
					entity.DataType=Convert.ToInt32( dt.Rows[0]["DataType"]);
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
		/// 获得数据列表
		/// </summary>
		public List<EntYbPaipai> GetList(int intTop, string strWhere, string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// A positive intTop adds a TOP clause, and 0 or a negative value returns every row;
			// for example, intTop 10 gives "select top 10 * ".
			if (intTop > 0)
			{
                strSql.Append(string.Format("select top {0} * ", intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbPaipai ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				// The caller supplies strWhere and strOrderBy without the keywords, and they are
				// added as given; for example, "DataType=1" and "UserName desc" give "select *
				// from YbPaipai  where DataType=1 order by UserName desc".
				strSql.Append(" where " + strWhere);
			}
			if (!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}
            List<EntYbPaipai> enlisst = new List<EntYbPaipai>();
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                EntYbPaipai entity;
                while (reader.Read())
                {
                    entity = new EntYbPaipai();
                    // The columns are read by ordinal 0 to 3, which assumes that select * returns
                    // UserName, PaipaiName, PaipaiPassword and DataType in that order; GetString
                    // and GetInt32 also need exactly string and int column types.
                    if(  !Convert.IsDBNull(reader.GetValue(0)) )
                    {
                        entity.UserName =reader.GetString(0);
                    }
                    if(  !Convert.IsDBNull(reader.GetValue(1)) )
                    {
                        entity.PaipaiName =reader.GetString(1);
                    }
                    if(  !Convert.IsDBNull(reader.GetValue(2)) )
                    {
                        entity.PaipaiPassword =reader.GetString(2);
                    }
                    if(  !Convert.IsDBNull(reader.GetValue(3)) )
                    {
                        entity.DataType =reader.GetInt32(3);
                    }
                    enlisst.Add(entity);
                }
                 reader.Close();
                 using (DbHelper dh = new DbHelper())
                {
                }
            }
            return enlisst;
		}
		/// <summary>
		/// 数据分页
		/// </summary>
		public List<EntYbPaipai> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
		{
            List<SqlMetaData> list = new List<SqlMetaData>();
            // Builds the arguments for the stored procedure "pagination": the table name, the "*"
            // field list, the sort field, the page size, the page index, the order type and the
            // raw where text.
            SqlMetaData sqlmi = new SqlMetaData("@tblname", "YbPaipai", DbType.String, false);
            list.Add(sqlmi);
            sqlmi = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            list.Add(sqlmi);
            sqlmi = new SqlMetaData("@fldName", sortField, DbType.String, false);
            list.Add(sqlmi);
            sqlmi = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            list.Add(sqlmi);
            sqlmi = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            list.Add(sqlmi);
            sqlmi = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            list.Add(sqlmi);
            sqlmi = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            list.Add(sqlmi);
            List<EntYbPaipai> enlisst = new List<EntYbPaipai>();
            // The procedure's first result set is read as the page rows, and a second result set,
            // if present, as the total.
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination",CommandType.StoredProcedure,DbHelper.CreateParameter(list)))
            {
                // total is set before any reading, so it still has a value of 0 when the second
                // result set is missing or empty.
                total = 0;
                EntYbPaipai entity;
                while (reader.Read())
                {
                    entity = new EntYbPaipai();
                    if( !Convert.IsDBNull( reader.GetValue(0) ) )
                    {
                      entity.UserName =reader.GetString(0);
                    }
                    if( !Convert.IsDBNull( reader.GetValue(1) ) )
                    {
                      entity.PaipaiName =reader.GetString(1);
                    }
                    if( !Convert.IsDBNull( reader.GetValue(2) ) )
                    {
                      entity.PaipaiPassword =reader.GetString(2);
                    }
                    if( !Convert.IsDBNull( reader.GetValue(3) ) )
                    {
                      entity.DataType =reader.GetInt32(3);
                    }
                    enlisst.Add(entity);
                }
                if ( reader.NextResult() && reader.Read() )
                {
                    // The total is read with GetInt32, so the procedure's count column must be a
                    // 32-bit int for this read to succeed.
                    total = reader.GetInt32(0);
                }
                reader.Close();
                using (DbHelper dh = new DbHelper())
                {
                }
            }
            return enlisst;
		}
        /// <summary>
		/// 获得一个对象实体
		/// </summary>
		public EntYbPaipai GetEntityByFilter(string strFilter)
		{
			StringBuilder strSql=new StringBuilder();
            // The where keyword is always added, so strFilter must be a complete condition; there
            // is no order by, so the query does not fix which of several matching rows is
            // returned.
            strSql.Append("select top 1 * from YbPaipai ");
			strSql.Append(" where ");
            strSql.Append(string.Format("{0}",strFilter));
            
			EntYbPaipai entity = new EntYbPaipai();
			DataTable dt=null;
            try
            {
                // A failed query leaves dt null, and the method then returns null, the same result
                // as when no row matches.
                dt = DbHelper.GetDataTable(strSql.ToString());
                using (DbHelper dh = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dh = new DbHelper())
                {
                }
            }
			if (dt != null && dt.Rows.Count > 0)
			{
								if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName=Convert.ToString( dt.Rows[0]["UserName"]);
				}
																																				if(!Convert.IsDBNull(dt.Rows[0]["PaipaiName"]))
				{
					entity.PaipaiName=Convert.ToString( dt.Rows[0]["PaipaiName"]);
				}
																																				if(!Convert.IsDBNull(dt.Rows[0]["PaipaiPassword"]))
				{
					entity.PaipaiPassword=Convert.ToString( dt.Rows[0]["PaipaiPassword"]);
				}
																																				if(!Convert.IsDBNull(dt.Rows[0]["DataType"]))
				{
					entity.DataType=Convert.ToInt32( dt.Rows[0]["DataType"]);
				}
																		return entity;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 得到某个字段的值
        /// </summary>
        /// <param name="strSingle">需要得到值的字段，如果是类的属性请直接用XXXX，如果是数据库的值要用表别名YXXXX</param>
        /// <param name="strFilter">筛选条件</param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strValue = string.Empty;
			StringBuilder strSql=new StringBuilder();
            // strSingle goes into the select list as written; the value is returned only when
            // strSingle names one of the four columns.
            strSql.Append(string.Format("select top 1 {0} from YbPaipai", strSingle));
			// An empty filter omits the where clause, so the first row of the whole table is read.
			if (strFilter!="")
			{
			    strSql.Append(" where ");
                strSql.Append(string.Format("{0}",strFilter));
			}
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                using (DbHelper dh = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dh = new DbHelper())
                {
                }
            }
            if (dt != null && dt.Rows.Count > 0)
			{
                // Matching is case-insensitive through ToUpper, so "paipainame" reads column
                // PaipaiName; any other expression, such as "count(*)", yields "" even when a row
                // comes back.
                if ("USERNAME" == strSingle.ToUpper())
                {
				        if(!Convert.IsDBNull(dt.Rows[0]["UserName"]))
				        {
					        strValue = dt.Rows[0]["UserName"].ToString();
                        }
                }
                if ("PAIPAINAME" == strSingle.ToUpper())
                {
				        if(!Convert.IsDBNull(dt.Rows[0]["PaipaiName"]))
				        {
					        strValue = dt.Rows[0]["PaipaiName"].ToString();
                        }
                }
                if ("PAIPAIPASSWORD" == strSingle.ToUpper())
                {
				        if(!Convert.IsDBNull(dt.Rows[0]["PaipaiPassword"]))
				        {
					        strValue = dt.Rows[0]["PaipaiPassword"].ToString();
                        }
                }
                if ("DATATYPE" == strSingle.ToUpper())
                {
				        if(!Convert.IsDBNull(dt.Rows[0]["DataType"]))
				        {
					        strValue = dt.Rows[0]["DataType"].ToString();
                        }
                }
                // A matching column that holds NULL also yields "", the same as no matching row.
                return strValue;
			}
			else
			{
				return "";
			}
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int recordCount = 0;
            StringBuilder strSql=new StringBuilder();
			// The count comes from the first cell of the first row; for example, filter
			// "DataType=2" runs "select Count(*) from YbPaipai  where DataType=2".
			strSql.Append("select Count(*) from YbPaipai ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}",strFilter));
			}

            DataTable dt=null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                using (DbHelper dh = new DbHelper())
                {
                }
            }
            catch {
                 using (DbHelper dh = new DbHelper())
                {
                }
            }
            if (dt != null && dt.Rows[0] != null)
            {
                recordCount = Convert.ToInt32(dt.Rows[0][0]);
            }
            // If the query throws, dt stays null and the count stays at 0.
            return recordCount;
        }
        #endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// Builds the same ADD statement as Add but does not run it; the Key holds the SQL and the
        /// Value holds the parameter array.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbPaipai entity)
        {
            System.Collections.DictionaryEntry returnvalue = new System.Collections.DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> sqlparalist = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sqlparalist != null)
            {
                 sql = SqlBuilder.BuilderSQL(sqlparalist, "ADD", "YbPaipai", out parameters);
                 // The appended "--" starts an SQL line comment, so the Guid after it does not
                 // change the statement but makes each Key distinct; two identical inserts
                 // therefore still get different Keys.
                 returnvalue.Key = sql + "--" + Guid.NewGuid().ToString();
                 returnvalue.Value = parameters;
            }
            // When ChangeProperty is null, the returned entry is the default one, with a null Key
            // and a null Value.
            return returnvalue;
        }
        /// <summary>
        /// Works like TAdd in EDIT mode, with the same Guid comment suffix and the same empty entry
        /// when nothing changed.
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbPaipai entity)
        {
            System.Collections.DictionaryEntry returnvalue = new System.Collections.DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> sqlparalist = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sqlparalist != null)
           {
               sql = SqlBuilder.BuilderSQL(sqlparalist, "EDIT", "YbPaipai", out parameters);
               returnvalue.Key = sql + "--" + Guid.NewGuid().ToString();
               returnvalue.Value = parameters;
           }
           return returnvalue;
        }
        /// <summary>
        /// Works like TAdd in DEL mode; the caller runs the returned statement with its parameters
        /// later.
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbPaipai entity)
        {
            System.Collections.DictionaryEntry returnvalue = new System.Collections.DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> sqlparalist = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (sqlparalist != null)
            {
               sql =SqlBuilder.BuilderSQL(sqlparalist, "DEL", "YbPaipai", out parameters);
               returnvalue.Key = sql + "--" + Guid.NewGuid().ToString();
               returnvalue.Value = parameters;
            }
            return returnvalue;
        }
        #endregion  ExtensionMethod
	}
}
