/*
 * Reads and writes rows of the YbShopParameter table as EntYbShopParameter objects, implementing
 * IYbShopParameterDAL on top of the static DbHelper and SqlBuilder helpers. Lookups by userName
 * bind the name as a parameter, while the list, filter, single-value and count queries put
 * caller-supplied where, order-by and column text directly into the SQL string. Add, Update and
 * Delete turn the entity's ChangeProperty list into a statement through SqlBuilder.BuilderSQL and
 * run it at once, reporting success as a bool. TAdd, TUpdate and TDelete build the same statements
 * but return the SQL and parameters without running them. The class holds no fields, so no state
 * is shared between calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using garsavan.Utility;//Please add references
using garsavan.IDAL;
using System.Collections.Generic;
using garsavan.Entity;
using System.Data.Common;
namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:YbShopParameterDAL
	/// </summary>
	public class YbShopParameterDAL: IYbShopParameterDAL
    {
        #region IYbShopParameterDAL 成员
        /// <summary>
        /// Passes the caller's SQL text to DbHelper.GetDataSet unchanged and returns whatever
        /// DataSet comes back, with no parameters and no table name added.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string userName)
		{
			// Builds "select count(1) from YbShopParameter where userName=@userName", so the name
			// is bound as a parameter rather than pasted into the text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbShopParameter");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			// The single SqlMetaData entry carries the parameter name and DbType.String, and its
			// value is set on the next line through ColValue. DbHelper.CreateParameter then turns
			// the list into the parameters the helper call takes.
			List<SqlMetaData> _Params = new List<SqlMetaData>();
			_Params.Add(new SqlMetaData("@userName", DbType.String, true)); 
			_Params[0].ColValue=userName;

            bool returnValue=false;
            // The answer is whatever DbHelper.Exists reports for this count query. Nothing is
            // caught here, so a failing query surfaces as an exception to the caller rather than
            // as false.
            returnValue = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(_Params));
            using (DbHelper dbHelper = new DbHelper())
            {
            }
            return returnValue;
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>


        public bool Add(EntYbShopParameter entity)
        {
            // Inserts a row built only from the properties recorded in entity.ChangeProperty. It
            // returns true only when the statement runs and reports more than zero affected rows.
            // A null entity throws at the ChangeProperty read, because that read sits outside the
            // try.
            bool returnValue = false;
            string strSQL = string.Empty;
            // ChangeProperty is the list of column/value pairs the entity has collected. A null
            // list means there is nothing to write, and the method returns false without touching
            // the database.
            List<SqlMetaData> _params = entity.ChangeProperty;
            DbParameter[] sqlParams = null;
            if (_params != null)
            {
                // The "ADD" mode asks SqlBuilder for an insert into YbShopParameter. The same call
                // fills sqlParams through the out argument, so the SQL text and its parameter
                // array always come from one source and stay matched.
                strSQL = SqlBuilder.BuilderSQL(_params, "ADD", "YbShopParameter", out sqlParams);
                try
                {
                    // ExecuteCommand's count of affected rows decides the result. For example, 1
                    // gives true and 0 gives false.
                    int result = DbHelper.ExecuteCommand(strSQL, sqlParams);
                    if (result > 0)
                    {
                        returnValue = true;
                    }
                }
                catch
                {
                    // Any exception from the helper is caught here and reported only as false, so
                    // a caller cannot tell a database error from a statement that changed nothing.
                    returnValue = false;
                }
            }
            else
            {
                // Reached when ChangeProperty is null, so no SQL was built.
                returnValue = false;
            }
            return returnValue;
        }


		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(EntYbShopParameter entity)
        {
            // Same flow as Add, but SqlBuilder is asked for an update. It returns true only when
            // at least one row is affected, and returns false on a null change list or on any
            // exception.
            bool returnValue = false;
            string strSQL = string.Empty;
            List<SqlMetaData> _params = entity.ChangeProperty;
            DbParameter[] sqlParams = null;
            if (_params != null)
            {
                // "EDIT" selects the update form. Which properties become the SET list and which
                // become the WHERE key is decided inside SqlBuilder from the SqlMetaData entries.
                strSQL = SqlBuilder.BuilderSQL(_params, "EDIT", "YbShopParameter", out sqlParams);
                try
                {
                    // strSQL is already a string, so ToString returns the same text. A result of 0
                    // means no row matched the key, and the method reports false.
                    int result = DbHelper.ExecuteCommand(strSQL.ToString(), sqlParams);
                    if (result > 0)
                    {
                        returnValue = true;
                    }
                }
                catch
                {
                    // Exceptions are caught and flattened to false, as in Add.
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }


        /// <summary>
        /// Deletes through the entity's ChangeProperty list. It follows the same null-list,
        /// affected-row and catch-all rules as Add and Update, so false covers "nothing matched",
        /// "nothing recorded" and "failed".
        /// </summary>
        public bool Delete(EntYbShopParameter entity)
        {
            bool returnValue = false;
            string strSQL = string.Empty;
            List<SqlMetaData> _params = entity.ChangeProperty;
            DbParameter[] sqlParams = null;
            if (_params != null)
            {
                // "DEL" selects the delete form. The WHERE clause comes from whatever the entity
                // recorded in ChangeProperty, so the caller must set the key properties before
                // calling.
                strSQL = SqlBuilder.BuilderSQL(_params, "DEL", "YbShopParameter", out sqlParams);
                try
                {
                    int result = DbHelper.ExecuteCommand(strSQL.ToString(), sqlParams);
                    if (result > 0)
                    {
                        returnValue = true;
                    }
                }
                catch
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }
		public EntYbShopParameter GetEntity(string userName)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select * from YbShopParameter ");
			strSql.Append(" where ");
			strSql.Append("userName=@userName");
			List<SqlMetaData> _Params = new List<SqlMetaData>();
			_Params.Add(new SqlMetaData("@userName", DbType.String, true)); 
			_Params[0].ColValue = userName;

			// The entity is created up front but returned only when a row is found. Otherwise the
			// method returns null.
			EntYbShopParameter entity = new EntYbShopParameter();
            DataTable dt = null;
            try
            {
                // If the query throws, the catch below swallows the exception and dt stays null. A
                // failed query and a missing user therefore both end in the null return.
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(_Params));
                using (DbHelper dbHelper = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dbHelper = new DbHelper())
                {
                }
            }

			// Only the first row is mapped. If userName matched several rows, the rest are
			// ignored.
			if (dt != null && dt.Rows.Count > 0)
			{
				// Each column is copied only when it is not DBNull, so a NULL in the database
				// leaves the entity property at its default value, for example false for a flag or
				// null for a string.
				if ( !Convert.IsDBNull(dt.Rows[0]["UserName"]))
				{
					entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsTbAuto"]))
				{
					entity.IsTbAuto = Convert.ToBoolean(dt.Rows[0]["IsTbAuto"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["TbKeyword"]))
				{
					entity.TbKeyword = Convert.ToString(dt.Rows[0]["TbKeyword"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsTbBuyAppraise"]))
				{
					entity.IsTbBuyAppraise = Convert.ToBoolean(dt.Rows[0]["IsTbBuyAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["TbBuyAppraise"]))
				{
					entity.TbBuyAppraise = Convert.ToString(dt.Rows[0]["TbBuyAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsTbSaleAppraise"]))
				{
					entity.IsTbSaleAppraise = Convert.ToBoolean(dt.Rows[0]["IsTbSaleAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["TbSaleAppraise"]))
				{
					entity.TbSaleAppraise = Convert.ToString(dt.Rows[0]["TbSaleAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsPpAuto"]))
				{
					entity.IsPpAuto = Convert.ToBoolean(dt.Rows[0]["IsPpAuto"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["PpKeyword"]))
				{
					entity.PpKeyword = Convert.ToString(dt.Rows[0]["PpKeyword"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsPpBuyAppraise"]))
				{
					entity.IsPpBuyAppraise = Convert.ToBoolean(dt.Rows[0]["IsPpBuyAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["PpBuyAppraise"]))
				{
					entity.PpBuyAppraise = Convert.ToString(dt.Rows[0]["PpBuyAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsPpSaleAppraise"]))
				{
					entity.IsPpSaleAppraise = Convert.ToBoolean(dt.Rows[0]["IsPpSaleAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["PpSaleAppraise"]))
				{
					entity.PpSaleAppraise = Convert.ToString(dt.Rows[0]["PpSaleAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsYaAuto"]))
				{
					entity.IsYaAuto = Convert.ToBoolean(dt.Rows[0]["IsYaAuto"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["YaKeyword"]))
				{
					entity.YaKeyword = Convert.ToString(dt.Rows[0]["YaKeyword"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsYaBuyAppraise"]))
				{
					entity.IsYaBuyAppraise = Convert.ToBoolean(dt.Rows[0]["IsYaBuyAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["YaBuyAppraise"]))
				{
					entity.YaBuyAppraise = Convert.ToString(dt.Rows[0]["YaBuyAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsYaSaleAppraise"]))
				{
					entity.IsYaSaleAppraise = Convert.ToBoolean(dt.Rows[0]["IsYaSaleAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["YaSaleAppraise"]))
				{
					entity.YaSaleAppraise = Convert.ToString(dt.Rows[0]["YaSaleAppraise"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsGain"]))
				{
					entity.IsGain = Convert.ToBoolean(dt.Rows[0]["IsGain"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["Money"]))
				{
					entity.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsCount"]))
				{
					entity.IsCount = Convert.ToBoolean(dt.Rows[0]["IsCount"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["Amount"]))
				{
					// Amount and RefurbishDate are both read as 64-bit integers. Convert.ToInt64
					// widens smaller integer column types without error.
					entity.Amount = Convert.ToInt64(dt.Rows[0]["Amount"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["RefurbishDate"]))
				{
					entity.RefurbishDate = Convert.ToInt64(dt.Rows[0]["RefurbishDate"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["Franchiser"]))
				{
					entity.Franchiser = Convert.ToString(dt.Rows[0]["Franchiser"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["LeaveWord"]))
				{
					entity.LeaveWord = Convert.ToString(dt.Rows[0]["LeaveWord"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsDiqu"]))
				{
					entity.IsDiqu = Convert.ToBoolean(dt.Rows[0]["IsDiqu"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsYunyingshang"]))
				{
					entity.IsYunyingshang = Convert.ToBoolean(dt.Rows[0]["IsYunyingshang"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsQipao"]))
				{
					entity.IsQipao = Convert.ToBoolean(dt.Rows[0]["IsQipao"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsCardSend"]))
				{
					entity.IsCardSend = Convert.ToBoolean(dt.Rows[0]["IsCardSend"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["CardKeyword"]))
				{
					entity.CardKeyword = Convert.ToString(dt.Rows[0]["CardKeyword"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["CardLeaveWord"]))
				{
					entity.CardLeaveWord = Convert.ToString(dt.Rows[0]["CardLeaveWord"]);
				}
				if ( !Convert.IsDBNull(dt.Rows[0]["IsQudao"]))
				{
					entity.IsQudao = Convert.ToBoolean(dt.Rows[0]["IsQudao"]);
				}

				// The DataTable is disposed only on the found path. The entity keeps copies of the
				// values, so nothing it holds depends on the table afterwards.
				dt.Dispose();
				return entity;
			}
			else
			{
				// No row, or a swallowed query failure, both give null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntYbShopParameter> GetList(int intTop, string strWhere, string strOrderBy)
		{
			// Returns every row that matches a caller-built filter and ordering, optionally
			// capped. strWhere and strOrderBy are appended verbatim, so they must already be valid
			// T-SQL fragments; they get no quoting and no parameters.
			StringBuilder strSql=new StringBuilder();
			// A positive intTop adds a row cap, while zero or a negative value returns all rows.
			// For example, intTop=10, strWhere="IsGain=1" and strOrderBy="Money desc" give "select
			// top 10 *  from YbShopParameter  where IsGain=1 order by Money desc".
			if (intTop > 0)
			{
				strSql.Append(string.Format("select top {0} * " , intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbShopParameter ");
			// A null or empty strWhere leaves out the where clause entirely, so every row is read.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(" where " + strWhere); 
			}
			
			// A null or empty strOrderBy leaves the order up to the server.
			if (!string.IsNullOrEmpty(strOrderBy))
			{
				strSql.Append(" order by " + strOrderBy);
			}

			List<EntYbShopParameter> eList = new List<EntYbShopParameter>();
            // The reader is opened with no parameters, and the using block disposes it even if
            // mapping throws partway through a row.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbShopParameter entity = new EntYbShopParameter();
                    // Columns are read by position 0 to 32 from "select *", so this mapping
                    // depends on the table's physical column order and count. Typed getters such
                    // as GetString and GetBoolean do not convert, so a column whose stored type
                    // differs throws InvalidCastException.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.IsTbAuto = dr.GetBoolean(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.TbKeyword = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.IsTbBuyAppraise = dr.GetBoolean(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.TbBuyAppraise = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.IsTbSaleAppraise = dr.GetBoolean(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.TbSaleAppraise = dr.GetString(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entity.IsPpAuto = dr.GetBoolean(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entity.PpKeyword = dr.GetString(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entity.IsPpBuyAppraise = dr.GetBoolean(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entity.PpBuyAppraise = dr.GetString(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entity.IsPpSaleAppraise = dr.GetBoolean(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entity.PpSaleAppraise = dr.GetString(12);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(13)))
                    {
                        entity.IsYaAuto = dr.GetBoolean(13);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(14)))
                    {
                        entity.YaKeyword = dr.GetString(14);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(15)))
                    {
                        entity.IsYaBuyAppraise = dr.GetBoolean(15);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(16)))
                    {
                        entity.YaBuyAppraise = dr.GetString(16);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(17)))
                    {
                        entity.IsYaSaleAppraise = dr.GetBoolean(17);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(18)))
                    {
                        entity.YaSaleAppraise = dr.GetString(18);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(19)))
                    {
                        entity.IsGain = dr.GetBoolean(19);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(20)))
                    {
                        entity.Money = dr.GetDouble(20);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(21)))
                    {
                        entity.IsCount = dr.GetBoolean(21);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(22)))
                    {
                        // Columns 22 and 23 must be 64-bit integers (SQL bigint) for GetInt64 to
                        // succeed.
                        entity.Amount = dr.GetInt64(22);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(23)))
                    {
                        entity.RefurbishDate = dr.GetInt64(23);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(24)))
                    {
                        entity.Franchiser = dr.GetString(24);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(25)))
                    {
                        entity.LeaveWord = dr.GetString(25);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(26)))
                    {
                        entity.IsDiqu = dr.GetBoolean(26);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(27)))
                    {
                        entity.IsYunyingshang = dr.GetBoolean(27);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(28)))
                    {
                        entity.IsQipao = dr.GetBoolean(28);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(29)))
                    {
                        entity.IsCardSend = dr.GetBoolean(29);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(30)))
                    {
                        entity.CardKeyword = dr.GetString(30);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(31)))
                    {
                        entity.CardLeaveWord = dr.GetString(31);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(32)))
                    {
                        entity.IsQudao = dr.GetBoolean(32);
                    }
                    // One new entity is added per row, so an empty result gives an empty list,
                    // never null.
                    eList.Add(entity);
                }
                // Closing before the using block ends is harmless, because disposing an already
                // closed reader does nothing further.
                dr.Close();
                using (DbHelper dbhelper=new DbHelper ())
                {
                }
            }
			return eList;
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>

        public List<EntYbShopParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Collects the seven inputs of the "pagination" stored procedure in the order the
            // procedure call binds them. The table name and the "*" field list are fixed here.
            List<SqlMetaData> _params = new List<SqlMetaData>();
            SqlMetaData meta = null;

            meta = new SqlMetaData("@tblname", "YbShopParameter", DbType.String, false);
            _params.Add(meta);
            meta = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            _params.Add(meta);
            // sortField is the column the procedure pages and orders by. It is passed as a value,
            // and how the procedure uses it is decided on the server.
            meta = new SqlMetaData("@fldName", sortField, DbType.String, false);
            _params.Add(meta);
            // pagesize and page go through unchanged as @PageSize and @PageIndex. Whether the
            // first page is numbered 0 or 1 is up to the procedure.
            meta = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            _params.Add(meta);
            meta = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            _params.Add(meta);
            // orderby is an integer flag passed as @OrderType. Its meaning is defined by the
            // procedure, not here.
            meta = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            _params.Add(meta);
            // strWhere is passed as a parameter value, but the procedure may still splice it into
            // dynamic SQL, so it is written in the same filter syntax as GetList's.
            meta = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            _params.Add(meta);

            List<EntYbShopParameter> eList = new List<EntYbShopParameter>();

            // Runs the stored procedure and expects two result sets: first the page's rows in the
            // 33-column order used by GetList, then a single row holding the total count.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(_params)))
            {
                // total is assigned before reading, so the out parameter has a value even when the
                // procedure returns no count result set.
                total = 0;
                while (dr.Read())
                {
                    // Mapping is identical to GetList, column by position, so the same
                    // column-order and exact-type rules apply.
                    EntYbShopParameter entity = new EntYbShopParameter();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.UserName = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.IsTbAuto = dr.GetBoolean(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.TbKeyword = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.IsTbBuyAppraise = dr.GetBoolean(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.TbBuyAppraise = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.IsTbSaleAppraise = dr.GetBoolean(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.TbSaleAppraise = dr.GetString(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entity.IsPpAuto = dr.GetBoolean(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entity.PpKeyword = dr.GetString(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entity.IsPpBuyAppraise = dr.GetBoolean(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entity.PpBuyAppraise = dr.GetString(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entity.IsPpSaleAppraise = dr.GetBoolean(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entity.PpSaleAppraise = dr.GetString(12);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(13)))
                    {
                        entity.IsYaAuto = dr.GetBoolean(13);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(14)))
                    {
                        entity.YaKeyword = dr.GetString(14);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(15)))
                    {
                        entity.IsYaBuyAppraise = dr.GetBoolean(15);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(16)))
                    {
                        entity.YaBuyAppraise = dr.GetString(16);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(17)))
                    {
                        entity.IsYaSaleAppraise = dr.GetBoolean(17);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(18)))
                    {
                        entity.YaSaleAppraise = dr.GetString(18);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(19)))
                    {
                        entity.IsGain = dr.GetBoolean(19);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(20)))
                    {
                        entity.Money = dr.GetDouble(20);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(21)))
                    {
                        entity.IsCount = dr.GetBoolean(21);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(22)))
                    {
                        entity.Amount = dr.GetInt64(22);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(23)))
                    {
                        entity.RefurbishDate = dr.GetInt64(23);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(24)))
                    {
                        entity.Franchiser = dr.GetString(24);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(25)))
                    {
                        entity.LeaveWord = dr.GetString(25);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(26)))
                    {
                        entity.IsDiqu = dr.GetBoolean(26);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(27)))
                    {
                        entity.IsYunyingshang = dr.GetBoolean(27);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(28)))
                    {
                        entity.IsQipao = dr.GetBoolean(28);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(29)))
                    {
                        entity.IsCardSend = dr.GetBoolean(29);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(30)))
                    {
                        entity.CardKeyword = dr.GetString(30);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(31)))
                    {
                        entity.CardLeaveWord = dr.GetString(31);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(32)))
                    {
                        entity.IsQudao = dr.GetBoolean(32);
                    }
                    eList.Add(entity);
                }
                //获取总数
                if (dr.NextResult() && dr.Read())
                {
                    // The count is read from the second result set's first column as a 32-bit int
                    // and widened into the long total. If that set is missing or empty, total
                    // stays 0.
                    total = dr.GetInt32(0);
                }
                dr.Close();
                using (DbHelper dbhelper = new DbHelper())
                {
                }
            }
            // Returns the page's entities, with total reporting the full match count. For example,
            // 45 matches and a page size of 20 give 20, 20 and then 5 entities on pages one to
            // three, each with total 45.
            return eList;

        }

        /// <summary>
        /// 获取一个实体
        /// </summary>

        public EntYbShopParameter GetEntityByFilter(string strFilter)
        {
            // Returns the first row matching a free-form filter, or null. The filter is placed
            // after "where" exactly as given, so it must be a complete T-SQL condition.
            StringBuilder strSql = new StringBuilder();
            // "top 1" without an order by leaves the server to choose which of several matching
            // rows comes back.
            strSql.Append("select top 1 * from YbShopParameter ");
            strSql.Append(" where ");
            // string.Format("{0}", strFilter) yields the filter text unchanged. " where " is
            // always added, so an empty filter produces an incomplete statement; its failure is
            // swallowed below and the method returns null.
            strSql.Append(string.Format("{0}", strFilter));

            EntYbShopParameter entity = new EntYbShopParameter();
            DataTable dt = null;
            try
            {
                // On any exception dt stays null, and the method ends in the null branch, just as
                // when nothing matched.
                dt = DbHelper.GetDataTable(strSql.ToString());
                using (DbHelper dbhelper = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dbhelper = new DbHelper())
                {
                }
            }

            // Mapping is by column name with a DBNull check per column, the same as GetEntity, so
            // NULL columns keep the entity's default values.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsTbAuto"]))
                {
                    entity.IsTbAuto = Convert.ToBoolean(dt.Rows[0]["IsTbAuto"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TbKeyword"]))
                {
                    entity.TbKeyword = Convert.ToString(dt.Rows[0]["TbKeyword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsTbBuyAppraise"]))
                {
                    entity.IsTbBuyAppraise = Convert.ToBoolean(dt.Rows[0]["IsTbBuyAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TbBuyAppraise"]))
                {
                    entity.TbBuyAppraise = Convert.ToString(dt.Rows[0]["TbBuyAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsTbSaleAppraise"]))
                {
                    entity.IsTbSaleAppraise = Convert.ToBoolean(dt.Rows[0]["IsTbSaleAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TbSaleAppraise"]))
                {
                    entity.TbSaleAppraise = Convert.ToString(dt.Rows[0]["TbSaleAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsPpAuto"]))
                {
                    entity.IsPpAuto = Convert.ToBoolean(dt.Rows[0]["IsPpAuto"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PpKeyword"]))
                {
                    entity.PpKeyword = Convert.ToString(dt.Rows[0]["PpKeyword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsPpBuyAppraise"]))
                {
                    entity.IsPpBuyAppraise = Convert.ToBoolean(dt.Rows[0]["IsPpBuyAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PpBuyAppraise"]))
                {
                    entity.PpBuyAppraise = Convert.ToString(dt.Rows[0]["PpBuyAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsPpSaleAppraise"]))
                {
                    entity.IsPpSaleAppraise = Convert.ToBoolean(dt.Rows[0]["IsPpSaleAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PpSaleAppraise"]))
                {
                    entity.PpSaleAppraise = Convert.ToString(dt.Rows[0]["PpSaleAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsYaAuto"]))
                {
                    entity.IsYaAuto = Convert.ToBoolean(dt.Rows[0]["IsYaAuto"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YaKeyword"]))
                {
                    entity.YaKeyword = Convert.ToString(dt.Rows[0]["YaKeyword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsYaBuyAppraise"]))
                {
                    entity.IsYaBuyAppraise = Convert.ToBoolean(dt.Rows[0]["IsYaBuyAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YaBuyAppraise"]))
                {
                    entity.YaBuyAppraise = Convert.ToString(dt.Rows[0]["YaBuyAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsYaSaleAppraise"]))
                {
                    entity.IsYaSaleAppraise = Convert.ToBoolean(dt.Rows[0]["IsYaSaleAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["YaSaleAppraise"]))
                {
                    entity.YaSaleAppraise = Convert.ToString(dt.Rows[0]["YaSaleAppraise"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsGain"]))
                {
                    entity.IsGain = Convert.ToBoolean(dt.Rows[0]["IsGain"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    entity.Money = Convert.ToDouble(dt.Rows[0]["Money"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsCount"]))
                {
                    entity.IsCount = Convert.ToBoolean(dt.Rows[0]["IsCount"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Amount"]))
                {
                    entity.Amount = Convert.ToInt64(dt.Rows[0]["Amount"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["RefurbishDate"]))
                {
                    entity.RefurbishDate = Convert.ToInt64(dt.Rows[0]["RefurbishDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Franchiser"]))
                {
                    entity.Franchiser = Convert.ToString(dt.Rows[0]["Franchiser"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["LeaveWord"]))
                {
                    entity.LeaveWord = Convert.ToString(dt.Rows[0]["LeaveWord"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsDiqu"]))
                {
                    entity.IsDiqu = Convert.ToBoolean(dt.Rows[0]["IsDiqu"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsYunyingshang"]))
                {
                    entity.IsYunyingshang = Convert.ToBoolean(dt.Rows[0]["IsYunyingshang"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsQipao"]))
                {
                    entity.IsQipao = Convert.ToBoolean(dt.Rows[0]["IsQipao"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsCardSend"]))
                {
                    entity.IsCardSend = Convert.ToBoolean(dt.Rows[0]["IsCardSend"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CardKeyword"]))
                {
                    entity.CardKeyword = Convert.ToString(dt.Rows[0]["CardKeyword"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["CardLeaveWord"]))
                {
                    entity.CardLeaveWord = Convert.ToString(dt.Rows[0]["CardLeaveWord"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsQudao"]))
                {
                    entity.IsQudao = Convert.ToBoolean(dt.Rows[0]["IsQudao"]);
                }
                // Unlike GetEntity, the DataTable is not disposed before returning.
                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取一个单一字段的值
        /// </summary>

        public string GetSingleValue(string strSingle, string strFilter)
        {
            // Selects one expression from the first matching row and returns it as a string, or ""
            // when there is no row, the query fails, or the value is NULL.
            string returnValue = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is placed into the select list verbatim, so it can be any column name, and
            // its spelling decides the name of the result column.
            strSql.Append(string.Format("select top 1 {0} from YbShopParameter", strSingle));
            // Only the exact empty string skips the where clause. A null filter is not equal to
            // "", so " where " is appended with nothing after it, the query fails, and the result
            // is "".
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;
            try
            {
                // Exceptions are swallowed here, leaving dt null, so a bad column name or a bad
                // filter also ends in "".
                dt = DbHelper.GetDataTable(strSql.ToString());
                using (DbHelper dbhelper = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dbhelper = new DbHelper())
                {
                }
            }

            // If strSingle is not exactly one of the 33 column names (case-insensitive), for
            // example an expression such as "count(*)", no branch below matches and "" is returned
            // even when a row came back.
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle.ToUpper() is compared with each column name in upper case, and the row
                // is then indexed by the column's real name. DataRow lookup falls back to a
                // case-insensitive match, so strSingle="userName" selects column "userName" and
                // still reads it here.
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    returnValue = dt.Rows[0]["UserName"].ToString();
                }
                if ("ISTBAUTO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsTbAuto"]))
                {
                    returnValue = dt.Rows[0]["IsTbAuto"].ToString();
                }
                if ("TBKEYWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TbKeyword"]))
                {
                    returnValue = dt.Rows[0]["TbKeyword"].ToString();
                }
                if ("ISTBBUYAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsTbBuyAppraise"]))
                {
                    returnValue = dt.Rows[0]["IsTbBuyAppraise"].ToString();
                }
                if ("TBBUYAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TbBuyAppraise"]))
                {
                    returnValue = dt.Rows[0]["TbBuyAppraise"].ToString();
                }
                if ("ISTBSALEAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsTbSaleAppraise"]))
                {
                    returnValue = dt.Rows[0]["IsTbSaleAppraise"].ToString();
                }
                if ("TBSALEAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TbSaleAppraise"]))
                {
                    returnValue = dt.Rows[0]["TbSaleAppraise"].ToString();
                }
                if ("ISPPAUTO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsPpAuto"]))
                {
                    returnValue = dt.Rows[0]["IsPpAuto"].ToString();
                }
                if ("PPKEYWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PpKeyword"]))
                {
                    returnValue = dt.Rows[0]["PpKeyword"].ToString();
                }
                if ("ISPPBUYAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsPpBuyAppraise"]))
                {
                    returnValue = dt.Rows[0]["IsPpBuyAppraise"].ToString();
                }
                if ("PPBUYAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PpBuyAppraise"]))
                {
                    returnValue = dt.Rows[0]["PpBuyAppraise"].ToString();
                }
                if ("ISPPSALEAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsPpSaleAppraise"]))
                {
                    returnValue = dt.Rows[0]["IsPpSaleAppraise"].ToString();
                }
                if ("PPSALEAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PpSaleAppraise"]))
                {
                    returnValue = dt.Rows[0]["PpSaleAppraise"].ToString();
                }
                if ("ISYAAUTO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsYaAuto"]))
                {
                    returnValue = dt.Rows[0]["IsYaAuto"].ToString();
                }
                if ("YAKEYWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["YaKeyword"]))
                {
                    returnValue = dt.Rows[0]["YaKeyword"].ToString();
                }
                if ("ISYABUYAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsYaBuyAppraise"]))
                {
                    returnValue = dt.Rows[0]["IsYaBuyAppraise"].ToString();
                }
                if ("YABUYAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["YaBuyAppraise"]))
                {
                    returnValue = dt.Rows[0]["YaBuyAppraise"].ToString();
                }
                if ("ISYASALEAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsYaSaleAppraise"]))
                {
                    returnValue = dt.Rows[0]["IsYaSaleAppraise"].ToString();
                }
                if ("YASALEAPPRAISE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["YaSaleAppraise"]))
                {
                    returnValue = dt.Rows[0]["YaSaleAppraise"].ToString();
                }
                if ("ISGAIN" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsGain"]))
                {
                    returnValue = dt.Rows[0]["IsGain"].ToString();
                }
                // Values are turned into text with ToString in the current culture. For example, a
                // bit column gives "True" or "False", and Money=12.5 gives "12.5" or "12,5"
                // depending on the culture.
                if ("MONEY" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Money"]))
                {
                    returnValue = dt.Rows[0]["Money"].ToString();
                }
                if ("ISCOUNT" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsCount"]))
                {
                    returnValue = dt.Rows[0]["IsCount"].ToString();
                }
                if ("AMOUNT" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Amount"]))
                {
                    returnValue = dt.Rows[0]["Amount"].ToString();
                }
                if ("REFURBISHDATE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["RefurbishDate"]))
                {
                    returnValue = dt.Rows[0]["RefurbishDate"].ToString();
                }
                if ("FRANCHISER" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Franchiser"]))
                {
                    returnValue = dt.Rows[0]["Franchiser"].ToString();
                }
                if ("LEAVEWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["LeaveWord"]))
                {
                    returnValue = dt.Rows[0]["LeaveWord"].ToString();
                }
                if ("ISDIQU" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsDiqu"]))
                {
                    returnValue = dt.Rows[0]["IsDiqu"].ToString();
                }
                if ("ISYUNYINGSHANG" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsYunyingshang"]))
                {
                    returnValue = dt.Rows[0]["IsYunyingshang"].ToString();
                }
                if ("ISQIPAO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsQipao"]))
                {
                    returnValue = dt.Rows[0]["IsQipao"].ToString();
                }
                if ("ISCARDSEND" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsCardSend"]))
                {
                    returnValue = dt.Rows[0]["IsCardSend"].ToString();
                }
                if ("CARDKEYWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CardKeyword"]))
                {
                    returnValue = dt.Rows[0]["CardKeyword"].ToString();
                }
                if ("CARDLEAVEWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CardLeaveWord"]))
                {
                    returnValue = dt.Rows[0]["CardLeaveWord"].ToString();
                }
                if ("ISQUDAO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["IsQudao"]))
                {
                    returnValue = dt.Rows[0]["IsQudao"].ToString();
                }
            }
            // returnValue is already a string. It is "" unless exactly one branch above matched a
            // non-NULL value.
            return returnValue.ToString();
        }



        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Counts rows matching an optional free-form filter. Unlike the other readers, it lets
            // query failures propagate to the caller.
            int returnValue = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbShopParameter ");
            // A null or empty filter counts the whole table. Otherwise the text goes after "where"
            // unchanged, for example "IsGain=1 and Amount>0".
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;
            try
            {
                // A successful "select Count(*)" always yields exactly one row, so the first row
                // is present whenever dt is.
                dt = DbHelper.GetDataTable(strSql.ToString());
                using (DbHelper dbhelper = new DbHelper())
                {
                }
            }
            catch
            {
                using (DbHelper dbhelper = new DbHelper())
                {
                }
                // The exception is rethrown after the catch block, so a caller never sees a failed
                // count disguised as 0.
                throw;
            }

            if (dt != null && dt.Rows[0] != null)
            {
                // The count arrives as an int from SQL Server and is converted with
                // Convert.ToInt32. Tables with more rows than Int32.MaxValue would need count_big.
                returnValue = Convert.ToInt32(dt.Rows[0][0]);
            }
            return returnValue;
        }


        /// <summary>
        /// Builds the insert statement for the entity's ChangeProperty list without running it,
        /// returning the SQL as Key and the parameter array as Value so the caller can execute them
        /// later, for example together with other statements.
        /// </summary>
        public DictionaryEntry TAdd(EntYbShopParameter entity)
        {
            DictionaryEntry transKey = new DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> _params = entity.ChangeProperty;
            DbParameter[] sqlParams = null;
            if (_params != null)
            {
                strSQL = SqlBuilder.BuilderSQL(_params, "ADD", "YbShopParameter", out sqlParams);
                // Everything after "--" is a T-SQL line comment, so the appended GUID does not
                // change what runs. A new GUID on each call makes two identical statements still
                // produce different keys.
                transKey.Key = strSQL + "--" + Guid.NewGuid().ToString();
                // Value holds the DbParameter array built by the same BuilderSQL call, so it
                // matches the placeholders in Key's SQL.
                transKey.Value = sqlParams;
            }
            // When ChangeProperty is null, the returned entry has both Key and Value null, and
            // callers must check for that before running it.
            return transKey;
        }

        /// <summary>
        /// Same as TAdd but for the "EDIT" update form: the SQL plus a "--" GUID suffix as Key and
        /// the matching parameters as Value, or a null/null entry when nothing was recorded.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbShopParameter entity)
        {
            DictionaryEntry transKey = new DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> _params = entity.ChangeProperty;
            DbParameter[] sqlParams = null;
            if (_params != null)
            {
                strSQL = SqlBuilder.BuilderSQL(_params, "EDIT", "YbShopParameter", out sqlParams);
                transKey.Key = strSQL + "--" + Guid.NewGuid().ToString();
                transKey.Value = sqlParams;
            }
            return transKey;
        }
        /// <summary>
        /// Same as TAdd but for the "DEL" delete form. The WHERE clause comes from the entity's
        /// recorded properties, and the statement is returned rather than executed.
        /// </summary>
        public DictionaryEntry TDelete(EntYbShopParameter entity)
        {

            DictionaryEntry transKey = new DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> _params = entity.ChangeProperty;
            DbParameter[] sqlParams = null;
            if (_params != null)
            {
                strSQL = SqlBuilder.BuilderSQL(_params, "DEL", "YbShopParameter", out sqlParams);
                transKey.Key = strSQL + "--" + Guid.NewGuid().ToString();
                transKey.Value = sqlParams;
            }
            // The entry is returned as built. No database call is made anywhere in the T-methods.
            return transKey;
        }
        #endregion  BasicMethod
    }
}
