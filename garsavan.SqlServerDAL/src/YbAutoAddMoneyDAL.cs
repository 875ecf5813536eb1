/*
 * Reads and writes rows of the YbAutoAddMoney table through DbHelper, mapping each row to an
 * EntYbAutoAddMoney with the columns Id, UserName, AddTime, LogisticsID, Cost, Wangwang, Taobaosid
 * and Ischeck. Writes pass the entity's ChangeProperty column list to SqlBuilder.BuilderSQL with a
 * mode of ADD, EDIT or DEL. Add, Update and Delete then run the statement at once, while TAdd,
 * TUpdate and TDelete return it with its parameters for the caller to run later. Single-row reads
 * map columns by name from a DataTable, and list reads map them by ordinal from a data reader.
 * Filter, sort and column arguments are appended to the SQL text as given, so callers pass them as
 * ready SQL fragments.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;
using System.Collections.Generic;
using System.Collections;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbAutoAddMoneyDAL
	/// </summary>
	public class YbAutoAddMoneyDAL : IYbAutoAddMoneyDAL
	{
        /// <summary>
        /// 得到数据集
        /// </summary>
        public System.Data.DataSet GetDataSet(string sql)
        {
            // Runs the given SQL text unchanged and returns whatever DataSet DbHelper produces; no
            // table name or filter is added here.
            return DbHelper.GetDataSet(sql);
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(long id)
		{
			// The id is bound as the @id parameter rather than written into the text; the boolean
			// comes from DbHelper.Exists on this count query.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbAutoAddMoney");
			strSql.Append(" where ");
			strSql.Append("id=@id");

            // Parameters are described as SqlMetaData first and turned into DbParameter objects by
            // DbHelper.CreateParameter; ColValue is assigned after construction.
            List<SqlMetaData> prams = new List<SqlMetaData> { new SqlMetaData("@id", DbType.String, true)};
            prams[0].ColValue = id;

            return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(prams));
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbAutoAddMoney entity)
		{
            bool result = false;
            string strSql = string.Empty;
            // ChangeProperty carries the columns and values to write; when it is null nothing is
            // sent to the database and false is returned.
            List<SqlMetaData> colums = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (colums != null)
            {
                // BuilderSQL returns the statement for mode ADD and fills prams through its out
                // parameter, so prams is only set on this path.
                strSql = SqlBuilder.BuilderSQL(colums, "ADD", "YbAutoAddMoney", out prams);
                try
                {
                    // Success means at least one row affected; any exception is swallowed and
                    // reported as false, so callers cannot tell a failed command from zero
                    // affected rows.
                    int i = DbHelper.ExecuteCommand(strSql, prams);
                    if (i > 0)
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
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbAutoAddMoney entity)
		{
            bool result = false;
            string strSql = string.Empty;
            List<SqlMetaData> colums = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (colums != null)
            {
                // Same flow as Add with mode EDIT; the only input SqlBuilder gets is the changed
                // column list, so the SET values and the row match both come from the properties
                // set on the entity.
                strSql = SqlBuilder.BuilderSQL(colums, "EDIT", "YbAutoAddMoney", out prams);
                try
                {
                    int i = DbHelper.ExecuteCommand(strSql.ToString(), prams);
                    if (i > 0)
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbAutoAddMoney entity)
		{
            bool result = false;
            string strSql = string.Empty;
            List<SqlMetaData> colums = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (colums != null)
            {
                // Mode DEL; which rows are removed depends entirely on the properties that were
                // set on the entity before this call.
                strSql = SqlBuilder.BuilderSQL(colums, "DEL", "YbAutoAddMoney", out prams);
                try
                {
                    int i = DbHelper.ExecuteCommand(strSql.ToString(), prams);
                    if (i > 0)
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
		public EntYbAutoAddMoney GetEntity(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbAutoAddMoney ");
			strSql.Append(" where ");
			strSql.Append("id=@id");
            // The id is bound as a parameter, as in Exists.
            List<SqlMetaData> prams = new List<SqlMetaData> { new SqlMetaData("@id", DbType.String, true)};
            prams[0].ColValue = id;
			
			EntYbAutoAddMoney entity = new EntYbAutoAddMoney();
            DataTable dataTable = null;
            // A query failure is swallowed and leaves dataTable null, which then returns null
            // exactly as a missing row does.
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(prams));
            }
            catch
            {
            }
			// Columns are read by name, so their order in the table does not matter here; a DBNull
			// column leaves that property at its default.
			if (dataTable != null && dataTable.Rows.Count>0)
			{
				if ( !Convert.IsDBNull( dataTable.Rows[0]["Id"] ) ) 
				{
					entity.Id = Convert.ToInt64(dataTable.Rows[0]["Id"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["UserName"] ) ) 
				{
					entity.UserName = Convert.ToString(dataTable.Rows[0]["UserName"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["AddTime"] ) ) 
				{
					entity.AddTime = Convert.ToDateTime(dataTable.Rows[0]["AddTime"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["LogisticsID"] ) ) 
				{
					entity.LogisticsID = Convert.ToString(dataTable.Rows[0]["LogisticsID"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["Cost"] ) ) 
				{
					entity.Cost = Convert.ToDouble(dataTable.Rows[0]["Cost"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["Wangwang"] ) ) 
				{
					entity.Wangwang = Convert.ToString(dataTable.Rows[0]["Wangwang"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["Taobaosid"] ) ) 
				{
					entity.Taobaosid = Convert.ToString(dataTable.Rows[0]["Taobaosid"]);
				}
				if ( !Convert.IsDBNull( dataTable.Rows[0]["Ischeck"] ) ) 
				{
					entity.Ischeck = Convert.ToString(dataTable.Rows[0]["Ischeck"]);
				}

                // The table is disposed only after every value has been copied into the entity.
                dataTable.Dispose();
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
		public List<EntYbAutoAddMoney> GetList(int intTop, string strWhere, string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
			// With intTop 10, strWhere "Ischeck='1'" and strOrderBy "AddTime desc" the text
			// becomes select top 10 * from YbAutoAddMoney where Ischeck='1' order by AddTime desc;
			// intTop of 0 or less drops the top clause.
			if (intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ", intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbAutoAddMoney ");
			// strWhere and strOrderBy are raw SQL fragments; null or empty simply skips that
			// clause.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }

            List<EntYbAutoAddMoney> datalist = new List<EntYbAutoAddMoney>();

            // The using block closes the reader even if mapping a row throws.
            using (DbDataReader dataReader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    EntYbAutoAddMoney entity = new EntYbAutoAddMoney();

                    // Fields are read by ordinal 0 to 7, which relies on select * returning Id,
                    // UserName, AddTime, LogisticsID, Cost, Wangwang, Taobaosid and Ischeck in
                    // that order; the typed getters also need the stored types to match Int64,
                    // DateTime and Double, or they throw instead of converting.
                    if (!Convert.IsDBNull(dataReader.GetValue(0)))
                    {
                        entity.Id = dataReader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(1)))
                    {
                        entity.UserName = dataReader.GetString(1);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(2)))
                    {
                        entity.AddTime = dataReader.GetDateTime(2);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(3)))
                    {
                        entity.LogisticsID = dataReader.GetString(3);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(4)))
                    {
                        entity.Cost = dataReader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(5)))
                    {
                        entity.Wangwang = dataReader.GetString(5);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(6)))
                    {
                        entity.Taobaosid = dataReader.GetString(6);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(7)))
                    {
                        entity.Ischeck = dataReader.GetString(7);
                    }

                    datalist.Add(entity);
                }
                dataReader.Close();
            }

            return datalist;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbAutoAddMoney> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
           // The stored procedure named pagination receives the table name, the field list *, the
           // sort field, page size, page index, order type and a raw where string, all as
           // parameters.
           List<SqlMetaData> cmdParms=new List<SqlMetaData>();
            SqlMetaData param=new SqlMetaData("@tblname", "YbAutoAddMoney", DbType.String, false);cmdParms.Add(param);
            param= new SqlMetaData("@strGetFields", "*", DbType.String, false);cmdParms.Add(param);
            param=new SqlMetaData("@fldName", sortField, DbType.String, false);cmdParms.Add(param);
            param= new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);cmdParms.Add(param);
            param= new SqlMetaData("@PageIndex", page, DbType.Int32, false);cmdParms.Add(param);
            param= new SqlMetaData("@OrderType", orderby, DbType.Int32, false);cmdParms.Add(param);
            param= new SqlMetaData("@strWhere", strWhere, DbType.String, false);cmdParms.Add(param);

            List<EntYbAutoAddMoney> datalist = new List<EntYbAutoAddMoney>();
            using (DbDataReader dataReader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(cmdParms)))
            {
                // total starts at 0 so it still has a value when the procedure returns no second
                // result set.
                total = 0;
                while (dataReader.Read())
                {
                    EntYbAutoAddMoney entity = new EntYbAutoAddMoney();
                    // Same ordinal mapping as GetList, so the procedure must return the columns in
                    // table order.
                    if (!Convert.IsDBNull(dataReader.GetValue(0)))
                    {
                        entity.Id = dataReader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(1)))
                    {
                        entity.UserName = dataReader.GetString(1);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(2)))
                    {
                        entity.AddTime = dataReader.GetDateTime(2);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(3)))
                    {
                        entity.LogisticsID = dataReader.GetString(3);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(4)))
                    {
                        entity.Cost = dataReader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(5)))
                    {
                        entity.Wangwang = dataReader.GetString(5);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(6)))
                    {
                        entity.Taobaosid = dataReader.GetString(6);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(7)))
                    {
                        entity.Ischeck = dataReader.GetString(7);
                    }
                    datalist.Add(entity);
                }
                // After the page rows, the first column of the next result set is taken as the
                // total match count; it is read with GetInt32 and widened into the long total, so
                // the procedure must return it as an int.
                if (dataReader.NextResult() && dataReader.Read())
                {
                    total = dataReader.GetInt32(0);
                }
                dataReader.Close();
            }
            return datalist;
        }
        public EntYbAutoAddMoney GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the first matching row is fetched, and where is always appended, so strFilter
            // must be a non-empty condition. No order by is added, so when several rows match, the
            // database decides which row comes first.
            strSql.Append("select top 1 * from YbAutoAddMoney ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntYbAutoAddMoney entity = new EntYbAutoAddMoney();
            DataTable dataTable = null;
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // A swallowed query error returns null here, and an empty result returns null below,
            // so both look the same to callers.
            if (dataTable == null)
            {
                return null;
            }

            if (dataTable.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dataTable.Rows[0]["Id"]))
                {
                    entity.Id = Convert.ToInt64(dataTable.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dataTable.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["AddTime"]))
                {
                    entity.AddTime = Convert.ToDateTime(dataTable.Rows[0]["AddTime"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["LogisticsID"]))
                {
                    entity.LogisticsID = Convert.ToString(dataTable.Rows[0]["LogisticsID"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["Cost"]))
                {
                    entity.Cost = Convert.ToDouble(dataTable.Rows[0]["Cost"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["Wangwang"]))
                {
                    entity.Wangwang = Convert.ToString(dataTable.Rows[0]["Wangwang"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["Taobaosid"]))
                {
                    entity.Taobaosid = Convert.ToString(dataTable.Rows[0]["Taobaosid"]);
                }
                if (!Convert.IsDBNull(dataTable.Rows[0]["Ischeck"]))
                {
                    entity.Ischeck = Convert.ToString(dataTable.Rows[0]["Ischeck"]);
                }
                return entity;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取相应的值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the select list as given; for example, strSingle "cost" with
            // strFilter "Id=5" gives select top 1 cost from YbAutoAddMoney where Id=5.
            strSql.Append(string.Format("select top 1 {0} from YbAutoAddMoney", strSingle));
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dataTable = null;
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            // strSingle is upper-cased and compared with the eight known column names; on a match
            // the value's ToString is returned, so "cost" yields the Cost value as text. An
            // unknown name or expression, a NULL value, no row or a failed query all return an
            // empty string.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Id"]))
                {
                    strReturn = dataTable.Rows[0]["Id"].ToString();
                }
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["UserName"]))
                {
                    strReturn = dataTable.Rows[0]["UserName"].ToString();
                }
                if ("ADDTIME" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["AddTime"]))
                {
                    strReturn = dataTable.Rows[0]["AddTime"].ToString();
                }
                if ("LOGISTICSID" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["LogisticsID"]))
                {
                    strReturn = dataTable.Rows[0]["LogisticsID"].ToString();
                }
                if ("COST" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Cost"]))
                {
                    strReturn = dataTable.Rows[0]["Cost"].ToString();
                }
                if ("WANGWANG" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Wangwang"]))
                {
                    strReturn = dataTable.Rows[0]["Wangwang"].ToString();
                }
                if ("TAOBAOSID" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Taobaosid"]))
                {
                    strReturn = dataTable.Rows[0]["Taobaosid"].ToString();
                }
                if ("ISCHECK" == strSingle.ToUpper() && !Convert.IsDBNull(dataTable.Rows[0]["Ischeck"]))
                {
                    strReturn = dataTable.Rows[0]["Ischeck"].ToString();
                }
            }
            return strReturn.ToString();
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int count;
            count = 0;
            StringBuilder strSql = new StringBuilder();
            // count(*) yields one row, so row 0, column 0 holds the total; a failed query leaves
            // count at 0.
            strSql.Append("select Count(*) from YbAutoAddMoney ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dataTable = null;
            try
            {
                dataTable = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            if (dataTable != null && dataTable.Rows[0] != null)
            {
                count = Convert.ToInt32(dataTable.Rows[0][0]);
            }
            return count;
        }


        /// <summary>
        /// 生成增加语句
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回新增加语句</returns>	    	
        public DictionaryEntry TAdd(EntYbAutoAddMoney entity)
        {
            // When ChangeProperty is null, a default DictionaryEntry with null Key and Value is
            // returned, so callers should check Key before use.
            DictionaryEntry entry = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> colums = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (colums != null)
            {
                strSql = SqlBuilder.BuilderSQL(colums, "ADD", "YbAutoAddMoney", out prams);
                // The GUID follows --, which makes it a SQL line comment: the key stays runnable
                // SQL, yet two identical statements still get distinct keys when gathered into a
                // keyed collection.
                entry.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                // Value holds the DbParameter array that matches the placeholders in the key's
                // SQL, so the two must be run together.
                entry.Value = prams;
            }

            return entry;
        }

        /// <summary>
        /// 生成更新语句
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回更新语句</returns>	    	
        public DictionaryEntry TUpdate(EntYbAutoAddMoney entity)
        {
            DictionaryEntry entry = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> colums = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (colums != null)
            {
                // Same as TAdd with mode EDIT; nothing is run here.
                strSql = SqlBuilder.BuilderSQL(colums, "EDIT", "YbAutoAddMoney", out prams);
                entry.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                entry.Value = prams;
            }

            return entry;
        }

        /// <summary>
        /// 生成删除语句
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回删除语句</returns>	    	
        public DictionaryEntry TDelete(EntYbAutoAddMoney entity)
        {
            DictionaryEntry entry = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> colums = entity.ChangeProperty;
            DbParameter[] prams = null;
            if (colums != null)
            {
                // Same as TAdd with mode DEL; the statement is only built and returned, so nothing
                // is deleted until the caller runs it.
                strSql = SqlBuilder.BuilderSQL(colums, "DEL", "YbAutoAddMoney", out prams);
                entry.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                entry.Value = prams;
            }

            return entry;
        }
	}
}
