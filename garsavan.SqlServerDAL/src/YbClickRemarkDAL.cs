/*
 * Reads and writes rows of the YbClickRemark table through the static DbHelper and SqlBuilder
 * helpers. Writes build their SQL from the entity's ChangeProperty list with SqlBuilder.BuilderSQL
 * and an operation keyword ("ADD", "EDIT" or "DEL"). Add, Update and Delete run that SQL at once
 * and return a bool, while TAdd, TUpdate and TDelete only return the SQL and parameters as a
 * DictionaryEntry for a caller to execute later. Reads either bind an @id parameter or splice
 * caller-supplied SQL text into the query. They map each row onto EntYbClickRemark, by column name
 * from a DataTable or by position 0–9 from a reader. The class holds no fields, so each call
 * builds and runs its own command.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using System.Collections;
using System.Collections.Generic;
using garsavan.Entity;
using System.Data.Common;


namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbClickRemarkDAL
	/// </summary>
	public class YbClickRemarkDAL:IYbClickRemarkDAL
	{
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text goes straight to DbHelper, so the caller writes the whole statement and
            // gets back whatever DataSet DbHelper produces.
            return DbHelper.GetDataSet(sql);
        }

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbClickRemark");
			strSql.Append(" where ");
			strSql.Append("id=@id");

			// A one-entry parameter list: the metadata is created without a value, and the id is
			// assigned to ColValue on the next line before DbHelper.CreateParameter turns the list
			// into command parameters.
			List<SqlMetaData> dictionary = new List<SqlMetaData>
			                               	{
			                               		new SqlMetaData("@id", DbType.String, true)
			                               	};
			dictionary[0].ColValue = id;

			// The query returns a count, and DbHelper.Exists turns that count into the true/false
			// answer.
			bool result = DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(dictionary));
		    return result;
		}

	

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbClickRemark entity)
		{
			// Result becomes true only when the command reports at least one affected row; every
			// other path leaves or sets it false.
			bool Result = false;
            string strSql = string.Empty;
            // ChangeProperty supplies the column metadata and values; when it is null the database
            // is never touched and false is returned.
            List<SqlMetaData> dictionary = entity.ChangeProperty;

            DbParameter[] parameters = null;
            if (dictionary != null)
            {
                // BuilderSQL returns the statement text and fills the parameters array through the
                // out argument; "ADD" selects the kind of statement for the YbClickRemark table.
                strSql = SqlBuilder.BuilderSQL(dictionary, "ADD", "YbClickRemark", out parameters);
                try
                {
                    // ExecuteCommand returns the affected row count; a statement that affects 0
                    // rows gives false, the same as a failure.
                    int result = DbHelper.ExecuteCommand(strSql, parameters);
                    if (result > 0)
                    {
                        Result = true;
                    }
                }
                catch
                {
                    // Any exception from executing the command is caught here and reported only as
                    // false, so callers cannot tell a database error from an insert that affected
                    // no rows.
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
		public bool Update(EntYbClickRemark entity)
		{
            bool Result = false;
            string strSql = string.Empty;
            List<SqlMetaData> dictionary = entity.ChangeProperty;

            DbParameter[] parameters = null;
            if (dictionary != null)
            {
                // Same flow as Add with the "EDIT" keyword; which columns are set and which select
                // the row is decided by SqlBuilder from ChangeProperty.
                strSql = SqlBuilder.BuilderSQL(dictionary, "EDIT", "YbClickRemark", out parameters);
                try
                {
                    // An update whose condition matches no row returns 0 and so reports false.
                    int result = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (result > 0)
                    {
                        Result = true;
                    }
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
		public bool Delete(EntYbClickRemark entity)
		{
            bool Result = false;
            string strSql = string.Empty;
            List<SqlMetaData> dictionary = entity.ChangeProperty;

            DbParameter[] parameters = null;
            if (dictionary != null)
            {
                // Same flow as Add with the "DEL" keyword; the entity only needs the
                // ChangeProperty entries that BuilderSQL uses to form the statement.
                strSql = SqlBuilder.BuilderSQL(dictionary, "DEL", "YbClickRemark", out parameters);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSql.ToString(),parameters);
                    if (result > 0)
                    {
                        Result = true;
                    }
                }
                catch
                {
                    // A failed delete is absorbed here and surfaces only as false.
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
		public EntYbClickRemark GetEntity(long id)
		{
			
			// Same id-parameterised condition as Exists, but it selects every column of the
			// matching row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbClickRemark ");
			strSql.Append(" where ");
            strSql.Append("id=@id");
			
			List<SqlMetaData> dictionary = new List<SqlMetaData>
			                               	{
			                               		new SqlMetaData("@id", DbType.String, true)
			                               	};
			dictionary[0].ColValue = id;

			// The entity is created before the query but returned only when a row is found.
			EntYbClickRemark model=new EntYbClickRemark();
		    DataTable ds = null;
            try
            {
                // Exceptions are swallowed and leave ds null, so a failed query and a missing row
                // both end in a null return.
                ds = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(dictionary));
            }
            catch
            {
            }

		    if(ds != null && ds.Rows.Count>0)
			{
                // Columns are read by name. A DBNull column is skipped and leaves the entity's
                // default value. The Convert calls accept compatible stored types, e.g. an int Id
                // column still becomes a long.
                if (!Convert.IsDBNull(ds.Rows[0]["Id"])) { model.Id = Convert.ToInt64(ds.Rows[0]["Id"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["UserName"])) { model.UserName = Convert.ToString(ds.Rows[0]["UserName"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ClickUserName"])) { model.ClickUserName = Convert.ToString(ds.Rows[0]["ClickUserName"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ProductId"])) { model.ProductId = Convert.ToInt64(ds.Rows[0]["ProductId"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ClickPrice"])) { model.ClickPrice = Convert.ToDouble(ds.Rows[0]["ClickPrice"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ClickDate"])) { model.ClickDate = Convert.ToDateTime(ds.Rows[0]["ClickDate"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["Ip"])) { model.Ip = Convert.ToString(ds.Rows[0]["Ip"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["BeginPrice"])) { model.BeginPrice = Convert.ToDouble(ds.Rows[0]["BeginPrice"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["EndPrice"])) { model.EndPrice = Convert.ToDouble(ds.Rows[0]["EndPrice"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["Flag"])) { model.Flag = Convert.ToInt32(ds.Rows[0]["Flag"]); }
                // The table is disposed only on this found path, just before the filled entity is
                // returned.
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
		public List<EntYbClickRemark> GetList(int intTop,string strWhere,string strOrderBy)
		{
			StringBuilder strSql=new StringBuilder();
            // A positive intTop adds a TOP clause, e.g. 10 gives "select top 10 * "; zero or a
            // negative value returns all matching rows.
            if (intTop > 0)
			{
                strSql.Append(string.Format("select top {0} * ", intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbClickRemark ");
			// strWhere and strOrderBy are inserted as raw SQL after the keywords added here, so
			// callers pass only the condition or sort expression; null or empty omits that clause.
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where "+strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}
			List<EntYbClickRemark> list = new List<EntYbClickRemark>();

			// Unlike GetEntity, exceptions from ExecuteReader or from reading are not caught here
			// and reach the caller; the using block disposes the reader either way.
			using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
			{
                while (dr.Read())
                {
                    EntYbClickRemark model = new EntYbClickRemark();
                    // Mapping is by position, so it depends on "select *" returning Id, UserName,
                    // ClickUserName, ProductId, ClickPrice, ClickDate, Ip, BeginPrice, EndPrice,
                    // Flag in that order. The typed getters throw if a stored type differs, e.g.
                    // GetInt32 on a Flag stored as bigint.
                    if (!Convert.IsDBNull(dr.GetValue(0))) { model.Id = dr.GetInt64(0); }
                    if (!Convert.IsDBNull(dr.GetValue(1))) { model.UserName = dr.GetString(1); }
                    if (!Convert.IsDBNull(dr.GetValue(2))) { model.ClickUserName = dr.GetString(2); }
                    if (!Convert.IsDBNull(dr.GetValue(3))) { model.ProductId = dr.GetInt64(3); }
                    if (!Convert.IsDBNull(dr.GetValue(4))) { model.ClickPrice = dr.GetDouble(4); }
                    if (!Convert.IsDBNull(dr.GetValue(5))) { model.ClickDate = dr.GetDateTime(5); }
                    if (!Convert.IsDBNull(dr.GetValue(6))) { model.Ip = dr.GetString(6); }
                    if (!Convert.IsDBNull(dr.GetValue(7))) { model.BeginPrice = dr.GetDouble(7); }
                    if (!Convert.IsDBNull(dr.GetValue(8))) { model.EndPrice = dr.GetDouble(8); }
                    if (!Convert.IsDBNull(dr.GetValue(9))) { model.Flag = dr.GetInt32(9); }

                    list.Add(model);
                }
                dr.Close();
			}
            return list;
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<EntYbClickRemark> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Builds the parameter list for the stored procedure "pagination". Here each value is
            // passed in the SqlMetaData constructor rather than set afterwards.
            List<SqlMetaData> dictionary = new List<SqlMetaData>();

            // The table name and the field list "*" are sent as procedure parameters, so the
            // procedure itself composes the query.
            SqlMetaData dc = new SqlMetaData("@tblname", "YbClickRemark", DbType.String, false);
            dictionary.Add(dc);

            dc = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            dictionary.Add(dc);

            // sortField, pagesize, page, orderby and strWhere are passed through unchanged; how
            // the page number is counted and which OrderType value means which direction is
            // defined by the procedure.
            dc = new SqlMetaData("@fldName", sortField, DbType.String, false);
            dictionary.Add(dc);

            dc = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            dictionary.Add(dc);

            dc = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            dictionary.Add(dc);

            dc = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            dictionary.Add(dc);

            dc = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            dictionary.Add(dc);

            List<EntYbClickRemark> list = new List<EntYbClickRemark>();
            // The first result set is expected to hold YbClickRemark rows in the same column order
            // that GetList relies on.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(dictionary)))
            {
                // total is set before any reading so the out parameter has a value even when no
                // count result set follows.
                total = 0;
                while (dr.Read())
                {
                    EntYbClickRemark model = new EntYbClickRemark();
                    if (!Convert.IsDBNull(dr.GetValue(0))) { model.Id = dr.GetInt64(0); }
                    if (!Convert.IsDBNull(dr.GetValue(1))) { model.UserName = dr.GetString(1); }
                    if (!Convert.IsDBNull(dr.GetValue(2))) { model.ClickUserName = dr.GetString(2); }
                    if (!Convert.IsDBNull(dr.GetValue(3))) { model.ProductId = dr.GetInt64(3); }
                    if (!Convert.IsDBNull(dr.GetValue(4))) { model.ClickPrice = dr.GetDouble(4); }
                    if (!Convert.IsDBNull(dr.GetValue(5))) { model.ClickDate = dr.GetDateTime(5); }
                    if (!Convert.IsDBNull(dr.GetValue(6))) { model.Ip = dr.GetString(6); }
                    if (!Convert.IsDBNull(dr.GetValue(7))) { model.BeginPrice = dr.GetDouble(7); }
                    if (!Convert.IsDBNull(dr.GetValue(8))) { model.EndPrice = dr.GetDouble(8); }
                    if (!Convert.IsDBNull(dr.GetValue(9))) { model.Flag = dr.GetInt32(9); }

                    list.Add(model);
                }

                //取总条数
                if (dr.NextResult())
                {
                    // The count is read as Int32 from the first column of the second result set
                    // and widened to long; if there is no second set or it is empty, total stays
                    // 0.
                    if (dr.Read()) total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return list;

        }

        /// <summary>
        /// 根据条件查询出一个实体
        /// </summary>
        public EntYbClickRemark GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // TOP 1 with no ORDER BY lets the server pick which row comes back when several rows
            // match the filter.
            strSql.Append("select top 1 * from YbClickRemark ");
            strSql.Append(" where ");
            // The where keyword is always added, so strFilter must be a non-empty SQL condition;
            // with an empty one the command fails and the caught exception leads to a null return.
            strSql.Append(string.Format("{0}", strFilter));

            EntYbClickRemark model = new EntYbClickRemark();
            DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            // A null table here means the query threw, and the caller gets null, the same result
            // as no matching row.
            if (ds == null)
            {
                return null;
            }

            if (ds.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(ds.Rows[0]["Id"])) { model.Id = Convert.ToInt64(ds.Rows[0]["Id"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["UserName"])) { model.UserName = Convert.ToString(ds.Rows[0]["UserName"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ClickUserName"])) { model.ClickUserName = Convert.ToString(ds.Rows[0]["ClickUserName"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ProductId"])) { model.ProductId = Convert.ToInt64(ds.Rows[0]["ProductId"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ClickPrice"])) { model.ClickPrice = Convert.ToDouble(ds.Rows[0]["ClickPrice"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["ClickDate"])) { model.ClickDate = Convert.ToDateTime(ds.Rows[0]["ClickDate"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["Ip"])) { model.Ip = Convert.ToString(ds.Rows[0]["Ip"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["BeginPrice"])) { model.BeginPrice = Convert.ToDouble(ds.Rows[0]["BeginPrice"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["EndPrice"])) { model.EndPrice = Convert.ToDouble(ds.Rows[0]["EndPrice"]); }
                if (!Convert.IsDBNull(ds.Rows[0]["Flag"])) { model.Flag = Convert.ToInt32(ds.Rows[0]["Flag"]); }

                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据条件对某个栏位取一个值
        /// </summary>
        public string GetSingleValue(string strSingle,string strFilter)
        {
            string reValue = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the select list verbatim, e.g. "ClickPrice" gives "select top 1
            // ClickPrice from YbClickRemark".
            strSql.Append(string.Format("select top 1 {0} from YbClickRemark", strSingle));
            // Only the exact empty string skips the where clause; a null filter passes this check
            // and is formatted as nothing after " where ".
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
           
            DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            if (ds != null && ds.Rows.Count > 0)
            {
                // The value is chosen by comparing the upper-cased strSingle with each known
                // column name, e.g. "clickdate" matches CLICKDATE and reads the ClickDate column.
                // Any other text, such as an expression, matches no branch and yields an empty
                // string.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Id"]))
                {
                    reValue = ds.Rows[0]["Id"].ToString();
                }
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["UserName"]))
                {
                    reValue = ds.Rows[0]["UserName"].ToString();
                }
                if ("CLICKUSERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["ClickUserName"]))
                {
                    reValue = ds.Rows[0]["ClickUserName"].ToString();
                }
                if ("PRODUCTID" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["ProductId"]))
                {
                    reValue = ds.Rows[0]["ProductId"].ToString();
                }
                if ("CLICKPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["ClickPrice"]))
                {
                    reValue = ds.Rows[0]["ClickPrice"].ToString();
                }
                if ("CLICKDATE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["ClickDate"]))
                {
                    // DateTime.ToString formats with the current culture, so the text of a
                    // ClickDate value depends on the thread's culture settings.
                    reValue = ds.Rows[0]["ClickDate"].ToString();
                }
                if ("IP" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Ip"]))
                {
                    reValue = ds.Rows[0]["Ip"].ToString();
                }
                if ("BEGINPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["BeginPrice"]))
                {
                    reValue = ds.Rows[0]["BeginPrice"].ToString();
                }
                if ("ENDPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["EndPrice"]))
                {
                    reValue = ds.Rows[0]["EndPrice"].ToString();
                }
                if ("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(ds.Rows[0]["Flag"]))
                {
                    reValue = ds.Rows[0]["Flag"].ToString();
                }
            }

            // Returns an empty string when the query failed, no row matched, the value was DBNull
            // or strSingle named no known column.
            return reValue.ToString();
        }

        /// <summary>
        /// 根据条件得到记录总数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbClickRemark ");
            // A null or empty filter counts every row in the table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable ds = null;
            try
            {
                ds =DbHelper.GetDataTable(strSql.ToString()); ;
            }
            catch
            {
            }

            // COUNT(*) without GROUP BY always yields exactly one row, so after a successful query
            // the first row exists and holds the count.
            if (ds != null && ds.Rows[0] != null)
            {
                // A failed query leaves the result at 0, the same value as an empty table or a
                // filter that matches nothing.
                iResult = Convert.ToInt32(ds.Rows[0][0]);
            }

            return iResult;
        }
		/// <summary>
		/// 添加事务
		/// </summary>
        public DictionaryEntry TAdd(EntYbClickRemark entity)
		{
            // A default DictionaryEntry has a null Key and Value, which is what comes back when
            // ChangeProperty is null.
            DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> dictionary = entity.ChangeProperty;

            DbParameter[] parameters = null;
            if (dictionary != null)
            {
                strSql = SqlBuilder.BuilderSQL(dictionary, "ADD", "YbClickRemark", out parameters);
                // "--" starts a T-SQL line comment, so the GUID after it is ignored by the server.
                // It makes each key distinct, e.g. two identical inserts get different keys in a
                // keyed collection.
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                // The parameter array produced by BuilderSQL rides along as the Value so the
                // executor can bind it to the statement in the Key.
                item.Value = parameters;
            }
            return item;
		}

		/// <summary>
		/// 更新事务
		/// </summary>
        public DictionaryEntry TUpdate(EntYbClickRemark entity)
		{ DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> dictionary = entity.ChangeProperty;

            DbParameter[] parameters = null;
            if (dictionary != null)
            {
                // Same as TAdd with the "EDIT" keyword; nothing runs here, and the caller executes
                // the returned statement with its parameters.
                strSql = SqlBuilder.BuilderSQL(dictionary, "EDIT", "YbClickRemark", out parameters);
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = parameters;
            }
            return item;
		}

		/// <summary>
		/// 删除事务
		/// </summary>
        public DictionaryEntry TDelete(EntYbClickRemark entity)
		{ DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> dictionary = entity.ChangeProperty;

            DbParameter[] parameters = null;
            if (dictionary != null)
            {
                // Same as TAdd with the "DEL" keyword; a null ChangeProperty again returns an
                // entry with null Key and Value.
                strSql = SqlBuilder.BuilderSQL(dictionary, "DEL", "YbClickRemark", out parameters);
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = parameters;
            }
            return item;
		}
		#endregion  BasicMethod

	}
}
