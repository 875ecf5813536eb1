/*
 * Reads and writes rows of the YbAgent table through the static DbHelper. Queries are built in two
 * ways: caller-supplied SQL fragments (filters, sort expressions, column names) are concatenated
 * into the text, or SqlMetaData lists are turned into parameters by DbHelper.CreateParameter.
 * Inserts, updates and deletes hand the entity's ChangeProperty list to SqlBuilder.BuilderSQL with
 * an "ADD", "EDIT" or "DEL" mode. Add, Update and Delete execute the result at once, while TAdd,
 * TUpdate and TDelete only return the SQL and its parameters and leave execution to the caller.
 * Rows are mapped to EntYbAgent either by column name from a DataTable or by ordinal 0–6 from a
 * DbDataReader. Most reads end with new DbHelper().Dispose() to release the connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Data.SqlClient;
using garsavan.Utility;
using garsavan.Entity;
using garsavan.IDAL;
namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbAgent
	/// </summary>
	public class YbAgentDAL:IYbAgentDAL
	{




        /// <summary>
		/// 获取数据集
		/// </summary>
        public DataSet GetDataSet(string sql)
        {
            // The SQL is passed through unchanged and no parameters are attached.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="startIndex">开始记录索引</param>
        /// <param name="pageSize">每页显示的记录条数</param>
        /// <returns></returns>
        public DataSet GetAgentPaged(int startIndex, int pageSize,string sortExpress,string strWhere)
        {
            

            // Numbers the joined rows with row_number() in the order given by sortExpress, and the
            // outer query keeps one window of that numbering. sortExpress goes in as raw SQL, so
            // it must be a valid ORDER BY list such as "a.AddDate desc". The left joins keep
            // agents with no matching user type or user, leaving TypeName or Person null.
            string sql = @" select * from 
                    (
                     select row_number() over(order by " + sortExpress+@") as orderId,a.Id, a.AddUser,c.Person,a.AddDate,
                    b.TypeName,a.[Money] from YbAgent as a left join YbUserType as b on a.UserTypeID=b.TypeID 
                    left join YbUser as c on a.AddUser=c.UserName ";

            // strWhere is appended straight after the last join with no keyword added, so the
            // caller supplies its own leading " where ...".
            if (strWhere != "")
            {
                sql += strWhere;
            }
   
             // Keeps rows whose orderId lies in (startIndex, startIndex+pageSize], so startIndex
             // counts rows to skip, not pages. For example, startIndex 20 and pageSize 10 return
             // orderId 21 through 30.
             sql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
             // {0} is filled twice with startIndex. Because the whole text goes through
             // string.Format, sortExpress and strWhere must not contain { or }.
             sql = string.Format(sql, startIndex, pageSize);
             DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(sql);
            return ds;
        }


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(Int64 id)
		{
			// Builds "select count(1) from YbAgent where id=@id"; the id is bound as a parameter
			// rather than concatenated.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAgent");
			strSql.Append(" where ");
						            strSql.Append("id=@id" );
			
			List<SqlMetaData> lstPara=new List<SqlMetaData>();
			lstPara.Add(new SqlMetaData("@id", DbType.String, true));
			

			// The value is set after the list is built, through index 0, the only entry.
			lstPara[0].ColValue = id; 

			
			bool isExists = DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(lstPara));
			// Releases the connection after the query, following the same pattern as the other
			// reads.
			new DbHelper().Dispose(); //释放连接
			return isExists;
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbAgent entity )
		{
		    bool isSuc = false;
            string strSql = string.Empty;
            // ChangeProperty carries the entity's column values for the statement. A null list
            // means there is nothing to insert, so the method returns false without touching the
            // database.
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] dbps = null;		    
			if (lstPara!=null)
			{
                // SqlBuilder produces both the statement text and the matching parameter array
                // (out dbps) from the same list, so the two stay consistent.
                strSql = SqlBuilder.BuilderSQL(lstPara, "ADD", "YbAgent", out dbps);				
				try
				{	
					// Success means at least one row was affected. Any exception is swallowed and
					// reported as false, so the caller sees the same result for an error as for
					// zero rows.
					int c= DbHelper.ExecuteCommand(strSql,dbps);
					if (c> 0)
					{
						 isSuc= true;
					}
				}
				catch{ isSuc=false;}
			}
			else
			{
				isSuc = false;
			}
            return isSuc;

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbAgent entity)
		{
            bool isSuc = false;
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] dbps = null;
			if (lstPara!=null)
			{
                // Same flow as Add but in "EDIT" mode. It returns false when no row was affected,
                // for example when nothing matched.
                strSql = SqlBuilder.BuilderSQL(lstPara, "EDIT", "YbAgent", out dbps);
				try
				{					
					int c= DbHelper.ExecuteCommand(strSql.ToString(), dbps);
					if (c> 0)
					{
						 isSuc= true;
					}
				}
				catch{ isSuc=false;}
			}
			else
			{
				isSuc = false;
			}

            return isSuc;
		}

		/// <summary>
		/// Same flow in "DEL" mode. Which rows are removed depends on the columns SqlBuilder takes
		/// from the entity's ChangeProperty list. It returns false on a null list, zero rows
		/// affected or an exception.
		/// </summary>
		public bool Delete(EntYbAgent entity )
		{
			bool isSuc= false;
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] dbps = null;
			if (lstPara!=null)
			{
                strSql = SqlBuilder.BuilderSQL(lstPara, "DEL", "YbAgent", out dbps);
				try
				{				
					int c= DbHelper.ExecuteCommand(strSql.ToString(), dbps);
					if (c> 0)
					{
						 isSuc= true;
					}
				}
				catch{ isSuc=false;}
			}
			else
			{
				isSuc = false;
			}
            return isSuc;

		}

		/// <summary>
		/// 获得数据实体
		/// </summary>
		public EntYbAgent GetEntity(Int64 id)
		{
			
			// Looks up one row by id with a bound @id parameter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbAgent ");
			strSql.Append(" where ");
						strSql.Append("id=@id" );
                        
			
			List<SqlMetaData> lstPara=new List<SqlMetaData>();
			lstPara.Add(new SqlMetaData("@id", DbType.String, true));
			

			lstPara[0].ColValue = id; 

			
			EntYbAgent entity =new EntYbAgent();
			 
			DataTable tb = null;
			// A query exception is caught after releasing the connection. tb then stays null and
			// the method returns null, so an error looks the same as a missing row.
			try
			{
				tb = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(lstPara));
				new DbHelper().Dispose();
			}
			catch{ new DbHelper().Dispose(); }

			// Returns a populated entity only when a row came back; otherwise the entity allocated
			// above is discarded and null is returned.
			if (tb!=null && tb.Rows.Count > 0)
			{	
				
								// Each column is copied only when it is not DBNull, so null
								// columns leave the entity's default values. Lookup is by name, so
								// column order in select * does not matter here.
								if (!Convert.IsDBNull(tb.Rows[0]["Id"]))
				{
					entity.Id = Convert.ToInt64(tb.Rows[0]["Id"]);
				}
								if (!Convert.IsDBNull(tb.Rows[0]["AddUser"]))
				{
					entity.AddUser = Convert.ToString(tb.Rows[0]["AddUser"]);
				}
								if (!Convert.IsDBNull(tb.Rows[0]["UserName"]))
				{
					entity.UserName = Convert.ToString(tb.Rows[0]["UserName"]);
				}
								if (!Convert.IsDBNull(tb.Rows[0]["UserTypeID"]))
				{
					entity.UserTypeID = Convert.ToInt32(tb.Rows[0]["UserTypeID"]);
				}
								if (!Convert.IsDBNull(tb.Rows[0]["Money"]))
				{
					entity.Money = Convert.ToDouble(tb.Rows[0]["Money"]);
				}
								if (!Convert.IsDBNull(tb.Rows[0]["AddDate"]))
				{
					entity.AddDate = Convert.ToDateTime(tb.Rows[0]["AddDate"]);
				}
								if (!Convert.IsDBNull(tb.Rows[0]["Flag"]))
				{
					entity.Flag = Convert.ToInt32(tb.Rows[0]["Flag"]);
				}
				
				tb.Dispose();
				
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
		public List<EntYbAgent> GetList(int intTop,string strWhere, string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();

            // A positive intTop adds TOP n (intTop 5 gives "select top 5 * "); zero or a negative
            // value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }

			strSql.Append(" from YbAgent ");

			// strWhere and strOrderBy are raw SQL without their keywords; " where " and " order by
			// " are added here only when the strings are non-empty.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}

            if (!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by "+strOrderBy);
			}

			List<EntYbAgent> lst=new List<EntYbAgent>();

            // Columns are read by ordinal, so the mapping needs select * to return Id, AddUser,
            // UserName, UserTypeID, Money, AddDate, Flag in that order. Their stored types must
            // read as Int64, String, String, Int32, Double, DateTime and Int32, otherwise the
            // typed getters throw.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                EntYbAgent entity;			
                while (dr.Read())
                {
                    entity = new EntYbAgent();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.AddUser = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.UserName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.UserTypeID = dr.GetInt32(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.Money = dr.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.AddDate = dr.GetDateTime(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.Flag = dr.GetInt32(6);
                    }
                    lst.Add(entity);
                }
                // The reader is closed and the connection released inside the using block, before
                // the list is returned.
                dr.Close();
                new DbHelper().Dispose(); //释放连接
            }
			return lst;			
		}



        /// <summary>
        /// Calls the stored procedure "pagination", passing the table name, "*" as the field list,
        /// the sort field, the page size, the page index, the order type and a raw filter. What the
        /// page index base and the OrderType values mean is decided by the procedure, not here.
        /// </summary>
        public List<EntYbAgent> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> parlist = new List<SqlMetaData>();

            SqlMetaData sp = new SqlMetaData("@tblname", "YbAgent", DbType.String, false);
            parlist.Add(sp);
            sp = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            parlist.Add(sp);
            sp = new SqlMetaData("@fldName", sortField, DbType.String, false);
            parlist.Add(sp);
            sp = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            parlist.Add(sp);
            sp = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            parlist.Add(sp);
            sp = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            parlist.Add(sp);
            sp = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            parlist.Add(sp);

            List<EntYbAgent> userlist = new List<EntYbAgent>();

            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parlist)))
            {
                // total is assigned before reading, so the out parameter always has a value. It
                // stays 0 when the procedure returns no second result set or that set is empty.
                total = 0;//重置
                EntYbAgent ent;
                // The first result set is mapped by ordinal exactly as in GetList, which relies on
                // "*" yielding the table's columns in their usual order.
                while (reader.Read())
                {
                    ent = new EntYbAgent();
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        ent.Id =reader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        ent.AddUser = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        ent.UserName = reader.GetString(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        ent.UserTypeID = reader.GetInt32(3);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(4)))
                    {
                        ent.Money = reader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(5)))
                    {
                        ent.AddDate = reader.GetDateTime(5);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(6)))
                    {
                        ent.Flag = reader.GetInt32(6);
                    }

                    userlist.Add(ent);
                }
                // The second result set holds the total row count in the first column of its first
                // row. It is read with GetInt32, so it must be an int even though total is a long.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        total = reader.GetInt32(0);
                    }
                }
                reader.Close();
                new DbHelper().Dispose(); //释放连接
            }
            return userlist;
        }
		/// <summary>
		/// 根据传入的条件，获取一个实体
		/// </summary>
		public EntYbAgent GetEntityByFilter(string strFilter)
		{
			StringBuilder strSql=new StringBuilder();
			// " where " is always appended, so strFilter is required and must be a complete
			// condition such as "AddUser='x'".
			strSql.Append("select top 1 * from YbAgent ");
			strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));


            EntYbAgent entity = new EntYbAgent();

            DataTable tb = null;
            try
            {
                tb = DbHelper.GetDataTable(strSql.ToString());
                new DbHelper().Dispose();
            }
            catch { new DbHelper().Dispose(); }
            // top 1 with no order by returns whichever matching row SQL Server produces first. No
            // match or a caught query error gives null.
            if (tb != null && tb.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(tb.Rows[0]["Id"]))
                {
                    entity.Id = Convert.ToInt64(tb.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(tb.Rows[0]["AddUser"]))
                {
                    entity.AddUser = Convert.ToString(tb.Rows[0]["AddUser"]);
                }
                if (!Convert.IsDBNull(tb.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(tb.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(tb.Rows[0]["UserTypeID"]))
                {
                    entity.UserTypeID = Convert.ToInt32(tb.Rows[0]["UserTypeID"]);
                }
                if (!Convert.IsDBNull(tb.Rows[0]["Money"]))
                {
                    entity.Money = Convert.ToDouble(tb.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(tb.Rows[0]["AddDate"]))
                {
                    entity.AddDate = Convert.ToDateTime(tb.Rows[0]["AddDate"]);
                }
                if (!Convert.IsDBNull(tb.Rows[0]["Flag"]))
                {
                    entity.Flag = Convert.ToInt32(tb.Rows[0]["Flag"]);
                }
                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 返回单个值
        /// </summary>
        /// <param name="strSingle">要获取的字段名</param>
        /// <param name="strFilter">取值条件</param>
        /// <returns>该字段对应值</returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            string strVal=string.Empty;

            // strSingle is inserted as the select list. It is also compared, upper-cased, against
            // the seven column names below to decide which value to read back.
            strSql.Append(string.Format("select top 1 {0} from YbAgent", strSingle));
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable tb = null;
            try
            {
                tb = DbHelper.GetDataTable(strSql.ToString());
                new DbHelper().Dispose();
            }
            catch { new DbHelper().Dispose(); }
            if (tb != null && tb.Rows.Count > 0)
            {
                // Only an exact column name matches. An alias, an expression or an unknown name
                // leaves strVal empty. For example, "money" selects Money, matches "MONEY" and
                // returns the value as text, such as "12.5".
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["Id"]))
                {
                    strVal = tb.Rows[0]["Id"].ToString();
                }
                if ("ADDUSER" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["AddUser"]))
                {
                    strVal = tb.Rows[0]["AddUser"].ToString();
                }
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["UserName"]))
                {
                    strVal = tb.Rows[0]["UserName"].ToString();
                }
                if ("USERTYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["UserTypeID"]))
                {
                    strVal = tb.Rows[0]["UserTypeID"].ToString();
                }
                if ("MONEY" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["Money"]))
                {
                    strVal = tb.Rows[0]["Money"].ToString();
                }
                if ("ADDDATE" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["AddDate"]))
                {
                    strVal = tb.Rows[0]["AddDate"].ToString();
                }
                if ("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(tb.Rows[0]["Flag"]))
                {
                    strVal = tb.Rows[0]["Flag"].ToString();
                }
            }
            // An empty string is returned when no row was found, the value was DBNull, the name
            // did not match or the query failed.
            return strVal.ToString();
        }


        public int GetRecordCount(string strFilter)
        {
            int intCount = 0;
            StringBuilder strSql = new StringBuilder();

            // strFilter is optional here; " where " is added only for a non-empty filter.
            strSql.Append("select Count(*) from YbAgent ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable tb = null;

            try
            {
                tb = DbHelper.GetDataTable(strSql.ToString());
                new DbHelper().Dispose();
            }
            catch { new DbHelper().Dispose(); }

            // Count(*) always yields one row, so Rows[0] exists whenever the query succeeded. On a
            // caught failure tb stays null and 0 is returned.
            if (tb != null && tb.Rows[0]!=null )
            {
                intCount = Convert.ToInt32(tb.Rows[0][0]);
            }

            return intCount;
        }

     

        /// <summary>
        /// Builds the same INSERT as Add but does not execute it. Key holds the SQL and Value holds
        /// its parameter array.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbAgent entity)
        {
            DictionaryEntry de = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] dbps = null;
            if (lstPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstPara, "ADD", "YbAgent", out dbps);
                // The GUID follows a SQL line comment marker, so it does not change the statement,
                // but it makes every Key distinct even for identical statements.
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = dbps;
            }
            // When ChangeProperty is null, the default DictionaryEntry comes back with both Key
            // and Value null, and the caller must check for that.
            return de;
		}

        /// <summary>
        /// Same as TAdd in "EDIT" mode: the update statement and its parameters are returned
        /// unexecuted.
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbAgent entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] dbps = null;
            if (lstPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstPara, "EDIT", "YbAgent", out dbps);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = dbps;
            }
            return de;
		}

        /// <summary>
        /// Same as TAdd in "DEL" mode. A null ChangeProperty again yields an entry with null Key
        /// and Value.
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbAgent entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstPara = entity.ChangeProperty;
            DbParameter[] dbps = null;
            if (lstPara != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstPara, "DEL", "YbAgent", out dbps);
                de.Key = strSql + "--" + Guid.NewGuid().ToString();
                de.Value = dbps;
            }
            return de;
        }

	}
}
