/*
 * Reads and writes rows of the YbAutoAdd table through the static DbHelper, mapping the seven
 * columns Id, UserName, AddTime, LogisticsId, Cost, OrderId and Flag onto EntYbAutoAdd. Every
 * write takes the entity's ChangeProperty list and hands it to SqlBuilder.BuilderSQL with an
 * "ADD", "EDIT" or "DEL" mode, which yields the SQL text and its parameters. Add, Update and
 * Delete run that SQL at once and report success as a bool. TAdd, TUpdate and TDelete only package
 * it as a DictionaryEntry for the caller to run later. Reads bind an id parameter, splice
 * caller-supplied filter and order text into the SQL, or call the "pagination" stored procedure;
 * the class keeps no state between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.IDAL;
using garsavan.Entity;
using System.Collections;

namespace garsavan.SqlServerDAL
{ 
	/// <summary>
	/// Implements IYbAutoAddDAL and declares no fields, so one instance can serve any number of
	/// calls.
	/// </summary>
	public class YbAutoAddDAL : garsavan.IDAL.IYbAutoAddDAL
	{
   		

		//根据sql取结果集
		public DataSet GetDataSet(string  sql)
		{
            // The statement is handed over unchanged, so it is not limited to the YbAutoAdd table.
            return DbHelper.GetDataSet(sql);
		}


		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAutoAdd");
			strSql.Append(" where ");
			// The id is bound as the @id parameter instead of being written into the SQL text.
			strSql.Append("id=@id");
            List<SqlMetaData> ParamList = new List<SqlMetaData>() {
                            new SqlMetaData("@id", DbType.String, true)
            
						};
            // The value is set after construction because this SqlMetaData constructor takes only
            // the name, the type and a flag.
            ParamList[0].ColValue = id;
            // The query yields a single count, which DbHelper.Exists turns into the returned bool.
            bool isExists = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(ParamList));
            DbHelper helperExists = new DbHelper();
            helperExists.Dispose();
			return isExists;
		}



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbAutoAdd entity)
		{
		    bool result = true;
		    string command = string.Empty;
		    // ChangeProperty supplies both the columns and the values for BuilderSQL; when it is
		    // null no SQL is built and false is returned without touching the database.
		    List<SqlMetaData> changeProperty = entity.ChangeProperty;
            DbParameter[] param = null;
            if (changeProperty != null)
            {
                // BuilderSQL returns the statement text and fills param, through the out argument,
                // with the DbParameter array that matches it.
                command = SqlBuilder.BuilderSQL(changeProperty, "ADD", "YbAutoAdd", out param);

                try
                {
                    // ExecuteCommand returns the number of affected rows; any exception is caught
                    // and turned into false, so callers never see the error itself.
                    int num = DbHelper.ExecuteCommand(command, param);
                    if (num > 0)
                    {
                        result = true;
                    }

                }
                catch (Exception)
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
		///  修改数据
		/// </summary>
		public bool Update(EntYbAutoAdd entity)
		{
             
            bool result = false;
            string command = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
            DbParameter[] param = null;
            if (changeProperty != null)
            {
                // The "EDIT" mode makes BuilderSQL build the update from the entity's
                // ChangeProperty; as in Add, a null list gives false.
                command = SqlBuilder.BuilderSQL(changeProperty, "EDIT", "YbAutoAdd", out param);
                try
                {
                    // Success needs at least one affected row, so an update that matches no row
                    // (num 0) returns false.
                    int num = DbHelper.ExecuteCommand(command.ToString(), param);
                    if (num > 0)
                    {
                        result = true;
                    }
                }
                catch (Exception)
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
		///  删除数据
		/// </summary>
		public bool Delete(EntYbAutoAdd entity)
		{
            bool result = false;
            string command = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
            DbParameter[] param = null;
            if (changeProperty != null)
            {
                // Delete also goes through ChangeProperty, so the entity must carry the values
                // BuilderSQL needs for the "DEL" statement; an id string alone is not accepted
                // here.
                command = SqlBuilder.BuilderSQL(changeProperty, "DEL", "YbAutoAdd", out param);
                try
                {
                    int num = DbHelper.ExecuteCommand(command.ToString(), param);
                    if (num > 0)
                    {
                        result = true;
                    }

                }
                catch (Exception)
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
		///  得到一个对象实体
		/// </summary>
        public EntYbAutoAdd GetEntity(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbAutoAdd ");
			strSql.Append(" where ");
						strSql.Append("id=@id");
List<SqlMetaData> ParamList = new List<SqlMetaData>() {
				 
			 new SqlMetaData("@id", DbType.String, true)
			 
			};
            // The id travels as the @id parameter, as in Exists.
            ParamList[0].ColValue = id;
			EntYbAutoAdd entity = new EntYbAutoAdd();
            DataTable dt = null;
            try
            {
                // If the query throws, the exception is swallowed and dt stays null, so the method
                // returns null just as it does when no row has this id.
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(ParamList));
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helperid = new DbHelper();
                helperid.Dispose();
            }

			// Only the first row is read; each column is copied only when it is not DBNull, so a
			// null column leaves that property at its default.
			if(dt!=null && dt.Rows.Count>0){
				
					 if (!Convert.IsDBNull(dt.Rows[0]["Id"])) {
								entity.Id = Convert.ToString(dt.Rows[0]["Id"]);
								}
					 if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                     {
								entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
					 }
					 if (!Convert.IsDBNull(dt.Rows[0]["AddTime"])) {
								// Convert is used, so AddTime, Cost and Flag accept any stored
								// type that Convert can turn into a DateTime, a double or an int.
								entity.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
								}
					 if (!Convert.IsDBNull(dt.Rows[0]["LogisticsId"])) {
								entity.LogisticsId = Convert.ToString(dt.Rows[0]["LogisticsId"]);
								}
					 if (!Convert.IsDBNull(dt.Rows[0]["Cost"])) {
								entity.Cost = Convert.ToDouble(dt.Rows[0]["Cost"]);
								}
					 if (!Convert.IsDBNull(dt.Rows[0]["OrderId"])) {
								entity.OrderId = Convert.ToString(dt.Rows[0]["OrderId"]);
								}
					 if (!Convert.IsDBNull(dt.Rows[0]["Flag"])) {
								entity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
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
		///  得到对象实体列表
		/// </summary>
        public List<EntYbAutoAdd> GetList(int intTop, string strWhere , string strOrderBy)
		{
			 
			// The SQL is built from raw text. For example, intTop 10, strWhere "Flag=1" and
			// strOrderBy "AddTime desc" give "select top 10 *  from YbAutoAdd  where Flag=1 order
			// by AddTime desc", while intTop 0 drops the top clause.
			StringBuilder strSql=new StringBuilder();

			if (intTop > 0 ){
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbAutoAdd ");

            // strWhere and strOrderBy are appended as they are, so callers pass only the clause
            // bodies, without the where or order by keywords.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
			if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbAutoAdd> entities = new List<EntYbAutoAdd>();
            // Columns are read by ordinal, so select * must return them in the order Id, UserName,
            // AddTime, LogisticsId, Cost, OrderId, Flag, and the typed getters such as GetString
            // need the stored types to match exactly.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    EntYbAutoAdd entity = new EntYbAutoAdd();
                    // Each column is checked for DBNull first, because the typed getters cannot
                    // read a null value.
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entity.Id = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entity.UserName = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        entity.AddTime = reader.GetDateTime(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        entity.LogisticsId = reader.GetString(3);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(4)))
                    {
                        entity.Cost = reader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(5)))
                    {
                        entity.OrderId = reader.GetString(5);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(6)))
                    {
                        entity.Flag = reader.GetInt32(6);
                    }
                    entities.Add(entity);
                }
                reader.Close();
                DbHelper helperlist = new DbHelper();
                helperlist.Dispose();
            }
            return entities;
		}
        public List<EntYbAutoAdd> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {

            //分页存储过程需要的参数 
            List<SqlMetaData> ParamList = new List<SqlMetaData>();
            // All seven inputs reach the stored procedure as parameters; the table name is fixed
            // and every column is requested with "*".
            SqlMetaData param = new SqlMetaData("@tblname", "YbAutoAdd", DbType.String, false);
            ParamList.Add(param);
            param = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            ParamList.Add(param);
            param = new SqlMetaData("@fldName", sortField, DbType.String, false);
            ParamList.Add(param);
            param = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            ParamList.Add(param);
            param = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            ParamList.Add(param);
            param = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            ParamList.Add(param);
            param = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            ParamList.Add(param);
            List<EntYbAutoAdd> entities = new List<EntYbAutoAdd>();
            // The procedure is called by name with CommandType.StoredProcedure, so these parameter
            // names must match the ones the procedure declares.
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(ParamList)))
            {
                // total is set before any reading so the out parameter has a value even when the
                // procedure returns no count.
                total = 0;
                while (reader.Read())
                {
                    EntYbAutoAdd entity = new EntYbAutoAdd();
                    // The rows of the page come in the first result set and use the same ordinal
                    // layout as GetList.
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entity.Id = reader.GetString(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entity.UserName = reader.GetString(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        entity.AddTime = reader.GetDateTime(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        entity.LogisticsId = reader.GetString(3);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(4)))
                    {
                        entity.Cost = reader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(5)))
                    {
                        entity.OrderId = reader.GetString(5);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(6)))
                    {
                        entity.Flag = reader.GetInt32(6);
                    }
                    entities.Add(entity);
                }

                // The count comes from the second result set. Its first column is read with
                // GetInt32 and widened to long; if there is no second set or it is empty, total
                // stays 0.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        total = reader.GetInt32(0);
                    }
                }
                reader.Close();

                DbHelper helperlist = new DbHelper();
                helperlist.Dispose();
            }
            return entities;

        }
		
			
		

		
			
			
		
		
		/// <summary>
		///  得到一个对象实体
		/// </summary>
        public EntYbAutoAdd GetEntityByFilter(string strFilter )
		{
			StringBuilder strSql=new StringBuilder();

		    // The filter is always appended after " where ", so strFilter must be a complete,
		    // non-empty condition such as "OrderId='A1'". Without an order by, top 1 returns
		    // whichever matching row the server yields first.
		    strSql.Append("select top 1 * from YbAutoAdd ");
			strSql.Append(" where ");
			
			strSql.Append(string.Format("{0}",strFilter));
            EntYbAutoAdd entity = new EntYbAutoAdd();
            DataTable dt = null;
            try
            {
                // As in GetEntity, a failing query is swallowed and leaves dt null.
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helperF = new DbHelper();
                helperF.Dispose();
            }
            // Returns null both when no row matches and when the query threw.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    entity.Id = Convert.ToString(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                {
                    entity.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["LogisticsId"]))
                {
                    entity.LogisticsId = Convert.ToString(dt.Rows[0]["LogisticsId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                {
                    entity.Cost = Convert.ToDouble(dt.Rows[0]["Cost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                {
                    entity.OrderId = Convert.ToString(dt.Rows[0]["OrderId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    entity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                }
                return entity;
            }
            else
            {
                return null;
            } 
		}


		//获取单值
		public string GetSingleValue(string strSingle ,string strFilter)
		{
			string pSingle = string.Empty;
			StringBuilder strSql=new StringBuilder();
		 
			// strSingle is the column placed in the select list and also decides which branch
			// below reads it. For example, "cost" selects cost, upper-cases to "COST" and returns
			// the value through ToString, such as "12.5".
			strSql.Append(string.Format("select top 1 {0} from YbAutoAdd", strSingle));
			// An empty filter leaves out the where clause, so the first row of the whole table is
			// used.
			if(strFilter!="")
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}", strFilter));
			
			}
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helperS = new DbHelper();
                helperS.Dispose();
            }

            if (dt != null && dt.Rows.Count > 0 )
			{
				
			 // Each comparison is case-insensitive through ToUpper. A name that matches none of
			 // the seven columns leaves the result empty even when a row was found, and the result
			 // is also empty when no row exists or the value is DBNull.
			 if("ID"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
					{
							pSingle = dt.Rows[0]["Id"].ToString();
					}
				}
				if("USERNAME"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
					{
							pSingle = dt.Rows[0]["UserName"].ToString();
					}
				}
				if("ADDTIME"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
					{
							// The boxed DateTime is formatted with ToString, so the text follows
							// the current culture.
							pSingle = dt.Rows[0]["AddTime"].ToString();
					}
				}
				if("LOGISTICSID"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["LogisticsId"]))
					{
							pSingle = dt.Rows[0]["LogisticsId"].ToString();
					}
				}
				if("COST"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
					{
							pSingle = dt.Rows[0]["Cost"].ToString();
					}
				}
				if("ORDERID"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
					{
							pSingle = dt.Rows[0]["OrderId"].ToString();
					}
				}
				if("FLAG"==strSingle.ToUpper()){
					if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
					{
							pSingle = dt.Rows[0]["Flag"].ToString();
					}
				}
				
			} 
			return pSingle.ToString();
		}

		/// <summary>
		///  取总条数
		/// </summary>
        public int GetRecordCount(string strFilter)
		{
            int record = 0;
			StringBuilder strSql=new StringBuilder();
			// Count(*) returns one row whose single cell becomes the result. For example,
			// strFilter "Flag=1" gives "select Count(*) from YbAutoAdd  where Flag=1", and an
			// empty filter counts every row.
			strSql.Append("select Count(*) from YbAutoAdd ");
			if (!string.IsNullOrEmpty(strFilter))
			{
			strSql.Append(" where ");
			
			strSql.Append(string.Format("{0}",strFilter));
			}

            DataTable dt = null;
            try
            {
                // A failing query is swallowed here too, which leaves dt null and record at 0.
                dt = DbHelper.GetDataTable(strSql.ToString());
                DbHelper helper = new DbHelper();
                helper.Dispose();
            }
            catch
            {
                DbHelper helperCount = new DbHelper();
                helperCount.Dispose();
            }
            if (dt != null && dt.Rows[0] != null)
            {
                record = Convert.ToInt32(dt.Rows[0][0]);
            }
            return record;
		}



        //Transction--生成Command
        public DictionaryEntry TAdd(EntYbAutoAdd entity)
		    {
            // Nothing runs here: the built SQL and its parameters are returned so the caller can
            // execute them later.
            DictionaryEntry metodoTran= new DictionaryEntry();
            string command = string.Empty;
		    List<SqlMetaData> changeProperty = entity.ChangeProperty;
            DbParameter[] param = null;
            if (changeProperty != null)
            {
                command = SqlBuilder.BuilderSQL(changeProperty, "ADD", "YbAutoAdd", out param);
                // The Guid suffix after "--" keeps the key distinct when two entries carry the
                // same SQL text.
                metodoTran.Key = command + "--" + System.Guid.NewGuid().ToString();
                metodoTran.Value = param;
            }
            // When ChangeProperty is null the default entry is returned, with a null Key and a
            // null Value.
            return metodoTran;
        }



        //Transction--生成Command
        public DictionaryEntry TUpdate(EntYbAutoAdd entity)
        {
            DictionaryEntry metodoTran = new DictionaryEntry();
            string command = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
            DbParameter[] param = null;
            if (changeProperty != null)
            {
                // Same packaging as TAdd, but with the "EDIT" statement from BuilderSQL.
                command = SqlBuilder.BuilderSQL(changeProperty, "EDIT", "YbAutoAdd", out param);
                metodoTran.Key = command + "--" + System.Guid.NewGuid().ToString();
                metodoTran.Value = param;
            }
            return metodoTran;
        }



        //Transction--生成Command
        public DictionaryEntry TDelete(EntYbAutoAdd entity)
        {
		    DictionaryEntry metodoTran = new DictionaryEntry();
            string command = string.Empty;
            List<SqlMetaData> changeProperty = entity.ChangeProperty;
            DbParameter[] param = null;
            if (changeProperty != null)
            {
                // Same packaging as TAdd, but with the "DEL" statement, built from the entity's
                // ChangeProperty.
                command = SqlBuilder.BuilderSQL(changeProperty, "DEL", "YbAutoAdd", out param);
                metodoTran.Key = command + "--" + System.Guid.NewGuid().ToString();
                metodoTran.Value = param;
            }
            return metodoTran;
		}
        	}
}
