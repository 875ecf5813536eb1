/*
 * Reads and writes rows of the YbProductDiscount table as EntYbProductDiscount objects. Add,
 * Update and Delete pass the entity's ChangeProperty list to SqlBuilder.BuilderSQL with mode
 * "ADD", "EDIT" or "DEL" and run the generated command through DbHelper. TAdd, TUpdate and TDelete
 * build the same statements but return them, with their parameters, in a DictionaryEntry without
 * running them. The DataTable reads map columns by name, while the reader-based lists map them by
 * position 0 to 4. Several query methods append caller-supplied filter, order or column text
 * verbatim into the SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;
using garsavan.IDAL;
namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbProductDiscount
	/// </summary>
	public class YbProductDiscountDAL:IYbProductDiscountDAL
	{
        /// <summary>
        /// 得到数据集表格
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Passes the caller's full SQL text straight to DbHelper and returns whatever DataSet
            // it produces.
            return DbHelper.GetDataSet(sql);
        }

		/// <summary>
        /// 判断是否已经存在该记录
		/// </summary>
		public bool Exists(string productTypeId)
		{
			// Counts matching rows with a bound @productTypeId parameter rather than inserting the
			// id into the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbProductDiscount");
			strSql.Append(" where ");
			strSql.Append("productTypeId=@productTypeId");
			// The parameter is described by SqlMetaData and its value is set through ColValue;
			// DbHelper.CreateParameter turns the list into provider parameters.
			List<SqlMetaData> dp_prm = new List<SqlMetaData>{new SqlMetaData("@productTypeId", DbType.String,true)};
			dp_prm[0].ColValue= productTypeId;
			bool _result= DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(dp_prm));
			// A separate DbHelper instance is created and disposed after the static query; the
			// result was already captured in _result.
			DbHelper dbhelper =new DbHelper();
			dbhelper.Dispose();
			return _result;
		}	
		#region  增、删、改
		/// <summary>
		/// 增加一条数据
		/// </summary>
        /// <returns></returns>
        public bool Add(EntYbProductDiscount entity)
		{	
            // Starts as true, so a command that runs without error but affects 0 rows still
            // returns true; only an exception or a null ChangeProperty gives false.
            bool _rntVlue = true;
            string strSql = string.Empty;
            // ChangeProperty carries the columns and values to write; if it is null the method
            // returns false without touching the database.
            List<SqlMetaData> arr = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (arr!=null)
            {
                // BuilderSQL returns the statement text and fills parameters through the out
                // argument, so parameters must be read only after this call.
                strSql=SqlBuilder.BuilderSQL(arr, "ADD", "YbProductDiscount", out parameters);      
                try
                {
                    int rows =DbHelper.ExecuteCommand(strSql,parameters);
                    if (rows>0)
                    { _rntVlue = true; }
                }
                catch
                {					
                    // Any exception from the command is swallowed and reported only as false.
                    _rntVlue=false;
                }  
            }
            else
            {
                _rntVlue = false;
            }
            return _rntVlue;
		}
    
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(EntYbProductDiscount entity)
		{
            // Unlike Add, this starts as false, so an update that matches no row (0 rows affected)
            // returns false.
            bool _rntVlue = false;
            string strSql = string.Empty;
            List<SqlMetaData> arr = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (arr != null)
            {
                // The "EDIT" mode makes BuilderSQL generate the update statement and its
                // parameters from the changed properties.
                strSql = SqlBuilder.BuilderSQL(arr, "EDIT","YbProductDiscount", out parameters); 
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {_rntVlue=true;}
                }
                catch
                {_rntVlue = false;}    
            }
            else
            {
                _rntVlue = false;
            }
            return _rntVlue;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(EntYbProductDiscount entity)
		{
            // Starts as false: the result is true only when at least one row was deleted without
            // an exception.
            bool _rntVlue = false;
            string strSql = string.Empty;
            List<SqlMetaData> arr = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (arr != null)
            {
                // The "DEL" mode builds the delete statement from the entity's ChangeProperty
                // list, the same list used by Add and Update.
                strSql = SqlBuilder.BuilderSQL(arr, "DEL", "YbProductDiscount", out parameters);
                try
                {
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {_rntVlue=true;}
                }
                catch
                {_rntVlue=false;}    
            }
            else
            {
                _rntVlue = false;
            }
            return _rntVlue;
        }		
		
		#endregion  增、删、改
		#region  基本方法
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public EntYbProductDiscount GetEntity(string productTypeId)
        {            
            // Looks up one row by productTypeId using a bound parameter, as in Exists.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbProductDiscount ");
            strSql.Append(" where ");
            strSql.Append("productTypeId=@productTypeId");
            List<SqlMetaData> dp_prm = new List<SqlMetaData>{new SqlMetaData("@productTypeId", DbType.String,true)};
			dp_prm[0].ColValue= productTypeId;
            // Created before the query but returned only when a row is found; otherwise the method
            // returns null.
            EntYbProductDiscount model=new EntYbProductDiscount();
            DataTable dt = null;
            try
            {
              // If the query throws, the catch below only disposes a helper and dt stays null, so
              // a failed query and a missing row both return null.
              dt= DbHelper.GetDataTable(strSql.ToString(),DbHelper.CreateParameter(dp_prm));
              DbHelper dbhelper =new DbHelper();
              dbhelper.Dispose();
			}
			catch
			{
			     DbHelper dbhelper =new DbHelper();
                 dbhelper.Dispose();
			}
			
            // Only the first row is mapped; any further rows with the same productTypeId are
            // ignored.
            if (dt!= null && dt.Rows.Count>0)
            {
                // Each column is copied only when it is not DBNull, so a NULL column leaves that
                // property at its default value.
                if(!Convert.IsDBNull(dt.Rows[0]["ProductTypeId"]))
                {
							model.ProductTypeId=Convert.ToString(dt.Rows[0]["ProductTypeId"]);
                }	
               
                if(!Convert.IsDBNull(dt.Rows[0]["UserTypeId"]))
                {
						model.UserTypeId=Convert.ToInt32(dt.Rows[0]["UserTypeId"]);                
                }	
               
                if(!Convert.IsDBNull(dt.Rows[0]["Discount"]))
                {
						model.Discount=Convert.ToDouble(dt.Rows[0]["Discount"]);                
                }	
               
                if(!Convert.IsDBNull(dt.Rows[0]["Person"]))
                {
						model.Person=Convert.ToString(dt.Rows[0]["Person"]);                
                }	
               
                if(!Convert.IsDBNull(dt.Rows[0]["Date"]))
                {
						model.Date=Convert.ToDateTime(dt.Rows[0]["Date"]);                
                }
                dt.Dispose();
				return model;
			}            
            return null;
        }
		
		/// <summary>
        /// 获得数据列表
		/// </summary>
        /// <returns></returns>
        public List<EntYbProductDiscount> GetList(int intTop,string strWhere,string strOrderBy)
		{
			// Builds the query text by concatenation; intTop of 0 or less means no row limit.
			StringBuilder strSql=new StringBuilder();
			if (intTop>0)
			{
				// For example intTop = 10 gives "select top 10 * ", followed by the table name and
				// any where and order by clauses.
				strSql.Append(string.Format("select top {0} * ",intTop) );
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbProductDiscount ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// strWhere is inserted as raw SQL after " where ", so it must be a complete
				// condition such as "UserTypeId=1".
				strSql.Append(" where " + strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by "+strOrderBy);
			}            
            List<EntYbProductDiscount> lists = new List<EntYbProductDiscount>();
            // The reader is wrapped in using, so it is disposed even if mapping a row throws.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
				EntYbProductDiscount model;
                while (dr.Read())
                {	
				    model=new EntYbProductDiscount();   
                    // Columns are read by position, so the table's column order must be
                    // ProductTypeId, UserTypeId, Discount, Person, Date; the typed getters also
                    // expect those stored types (string, int, double, string, datetime).
                    if(!Convert.IsDBNull(dr.GetValue(0)))
                    {
						model.ProductTypeId=dr.GetString(0);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(1)))
                    {
						model.UserTypeId=dr.GetInt32(1);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(2)))
                    {
						model.Discount=dr.GetDouble(2);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(3)))
                    {
						model.Person=dr.GetString(3);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(4)))
                    {
						model.Date=dr.GetDateTime(4);
                    }	                
					lists.Add(model);
				}
                dr.Close(); 
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            return lists;
		}
        /// <summary>
        /// 分页获取列表
        /// </summary>
        public List<EntYbProductDiscount> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {            
            // Parameters for the "pagination" stored procedure: table name, field list "*", sort
            // field, page size, page index, order type and a raw where string.
            List<SqlMetaData> dp_prm = new List<SqlMetaData>();
            SqlMetaData dp_item = new SqlMetaData("@tblname", "YbProductDiscount", DbType.String, false);
            dp_prm.Add(dp_item);
            dp_item = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            dp_prm.Add(dp_item);
            dp_item = new SqlMetaData("@fldName", sortField, DbType.String, false);
            dp_prm.Add(dp_item);
            dp_item = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            dp_prm.Add(dp_item);
            dp_item = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            dp_prm.Add(dp_item);
            dp_item = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            dp_prm.Add(dp_item);
            dp_item = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            dp_prm.Add(dp_item);
            List<EntYbProductDiscount> lists = new List<EntYbProductDiscount>();
            // The procedure is expected to return the page rows first and, optionally, a second
            // result set whose first column is the total count.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(dp_prm)))
            {
				// total must be assigned before return; it stays 0 if the second result set is
				// missing or empty.
				total=0;
				EntYbProductDiscount entity;
                while (dr.Read())
                {	
				    entity=new EntYbProductDiscount();   
                    // Same positional mapping as GetList, so the procedure's field list "*" must
                    // yield the table's columns in the same order.
                    if(!Convert.IsDBNull(dr.GetValue(0)))
                    {
						entity.ProductTypeId=dr.GetString(0);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(1)))
                    {
						entity.UserTypeId=dr.GetInt32(1);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(2)))
                    {
						entity.Discount=dr.GetDouble(2);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(3)))
                    {
						entity.Person=dr.GetString(3);
                    }	                
                    if(!Convert.IsDBNull(dr.GetValue(4)))
                    {
						entity.Date=dr.GetDateTime(4);
                    }                    
					lists.Add(entity);
				}
                // NextResult moves to the second result set; its first row's first column is read
                // as Int32 and widened into the long total.
                if (dr.NextResult())
                {
                    if (dr.Read()) total = dr.GetInt32(0);
                }
                dr.Close();
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            return lists;
        }
        /// <summary>
        /// 按条件获得实体
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public EntYbProductDiscount GetEntityByFilter(string strFilter)
        {
            // strFilter becomes the entire where condition of a "select top 1 *" query, so only
            // the first matching row in server order is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbProductDiscount ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntYbProductDiscount model = new EntYbProductDiscount();
            DataTable dt = null;
            try
            {
                // Exceptions are swallowed as in GetEntity, leaving dt null and making the method
                // return null.
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns are mapped by name here, so the column order does not matter as it does
                // for the reader-based lists.
                if (!Convert.IsDBNull(dt.Rows[0]["ProductTypeId"]))
                {
                    model.ProductTypeId = Convert.ToString(dt.Rows[0]["ProductTypeId"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["UserTypeId"]))
                {
                    model.UserTypeId = Convert.ToInt32(dt.Rows[0]["UserTypeId"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Discount"]))
                {
                    model.Discount = Convert.ToDouble(dt.Rows[0]["Discount"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Person"]))
                {
                    model.Person = Convert.ToString(dt.Rows[0]["Person"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["Date"]))
                {
                    model.Date = Convert.ToDateTime(dt.Rows[0]["Date"]);
                }
                return model;
            }
            return null;
        }
        /// <summary>
        /// 按条件查询得到单值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // Returns an empty string when no row is found, the query fails, or strSingle names no
            // known column.
            string rnt = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is placed directly in the select list, so it may be any column name or SQL
            // expression.
            strSql.Append(string.Format("select top 1 {0} from YbProductDiscount", strSingle));

            // An empty filter omits the where clause and reads the first row of the whole table.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // The value is read only when strSingle matches a column name case-insensitively;
                // for example "discount" becomes "DISCOUNT" and returns the Discount column as
                // text, while an expression such as "max(Discount)" matches no branch and yields
                // "".
                if ("PRODUCTTYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ProductTypeId"]))
                {
                    rnt = dt.Rows[0]["ProductTypeId"].ToString();
                }

                if ("USERTYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserTypeId"]))
                {
                    rnt = dt.Rows[0]["UserTypeId"].ToString();
                }

                if ("DISCOUNT" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Discount"]))
                {
                    rnt = dt.Rows[0]["Discount"].ToString();
                }

                if ("PERSON" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Person"]))
                {
                    rnt = dt.Rows[0]["Person"].ToString();
                }

                if ("DATE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Date"]))
                {
                    rnt = dt.Rows[0]["Date"].ToString();
                }
            }
            return rnt.ToString();
        }
        /// <summary>
        /// 按条件查询的总记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Stays 0 if the count query throws, since dt is then null.
            int rnt = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbProductDiscount ");
            // A null or empty filter counts every row in the table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            catch
            {
                DbHelper dbhelper = new DbHelper();
                dbhelper.Dispose();
            }
            if (dt != null && dt.Rows[0] != null)
            {
                // Count(*) returns a single row with a single column, read here as the total.
                rnt = Convert.ToInt32(dt.Rows[0][0]);
            }
            return rnt;
        }
		#endregion  基本方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        public System.Collections.DictionaryEntry TAdd(EntYbProductDiscount entity)
        {
            // Left as a default DictionaryEntry with null Key and Value when ChangeProperty is
            // null.
            DictionaryEntry err = new DictionaryEntry();   
            string strSql = string.Empty;
            List<SqlMetaData> arr = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (arr!=null)
            {
                strSql=SqlBuilder.BuilderSQL(arr, "ADD", "YbProductDiscount", out parameters);  
                // The key is the SQL text, then "--" and a new GUID; "--" starts a SQL line
                // comment, so the GUID does not change the statement, and it keeps keys distinct
                // even for two identical statements.
                err.Key = strSql + "--" + Guid.NewGuid().ToString();
                // The parameter array from BuilderSQL is stored as the value, so the statement and
                // its parameters travel together to whoever executes them.
                err.Value = parameters;                         
            }            
            return err;
        }
    
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbProductDiscount entity)
        {
            // Same shape as TAdd but in "EDIT" mode; nothing is executed here.
            DictionaryEntry err = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> arr = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (arr != null)
            {
                strSql = SqlBuilder.BuilderSQL(arr, "EDIT", "YbProductDiscount", out parameters);
                // The GUID suffix after "--" keeps this key distinct from any other generated
                // statement with the same text.
                err.Key = strSql + "--" + Guid.NewGuid().ToString();
                err.Value = parameters; 
            }
            return err;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbProductDiscount entity)
        {
            // Same shape as TAdd but in "DEL" mode; the caller is responsible for executing the
            // returned statement.
            DictionaryEntry err = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> arr = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (arr != null)
            {
                strSql = SqlBuilder.BuilderSQL(arr, "DEL", "YbProductDiscount", out parameters);  
                // As in TAdd and TUpdate, the key combines the SQL, a "--" comment marker and a
                // fresh GUID.
                err.Key = strSql + "--" + Guid.NewGuid().ToString();
                err.Value = parameters; 
            }
            return err;
        }
	}
}
