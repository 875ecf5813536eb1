/*
 * Reads and writes rows of the YbGameProduct table through DbHelper, using either SQL text
 * assembled here or SqlBuilder, which turns an entity's ChangeProperty list into a statement plus
 * its parameters. Many methods take raw SQL fragments, such as a WHERE clause, an ORDER BY
 * expression or a column name, and splice them into the command text, so each caller must pass a
 * fragment that fits where it lands. Write methods return true only when at least one row is
 * affected, and they turn any exception into false. Read methods map columns into EntYbGameProduct
 * and skip database nulls. The T-prefixed methods build the same insert, update and delete
 * commands as Add, Update and Delete but return them unexecuted as key/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using garsavan.IDAL;
using garsavan.Entity;
using System.Data;
using System.Data.Common;
using garsavan.Utility;
namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// Has no fields, so every method stands alone and no call order is needed between them.
    /// </summary>
    public class YbGameProductDAL : IYbGameProductDAL
    {
        /// <summary>
        /// Passes the SQL text to DbHelper unchanged and has no catch, so a database error reaches
        /// the caller.
        /// </summary>
        public System.Data.DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }
        /// <summary>
        /// 更新线路状态
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool MyUpdate(string onLine,string strWhere)
        {

            bool ret = false;
            // The trailing space lets strWhere be appended directly, for example " where
            // ProductId=5" gives "Update YbGameProduct set [OnLine]=@onLine  where ProductId=5".
            string SQlStr = " Update YbGameProduct set [OnLine]=@onLine ";
            // A null onLine is sent as an empty string rather than DBNull; only this value travels
            // as a parameter, while strWhere becomes part of the command text.
            List<SqlMetaData> parameters = new List<SqlMetaData>() { new SqlMetaData("@onLine", onLine ?? string.Empty, DbType.String, false) };
            // strWhere must supply its own where keyword; an empty strWhere leaves the statement
            // without a filter, so it applies to every row.
            SQlStr = SQlStr + strWhere;

            try
            {
                int res = DbHelper.ExecuteCommand(SQlStr, DbHelper.CreateParameter(parameters));
                // A statement that matches no rows and a statement that throws both end as false,
                // so the return value does not tell the two apart.
                if (res > 0)
                {
                    ret = true;
                }

            }
            catch
            {

                ret = false;
            }
           
            return ret;
        }
        /// <summary>
        /// 按条件删除数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool MyDelete(string strWhere)
        {
            bool ret = false;
            // strWhere is appended right after the table name, so it must begin with the where
            // keyword; an empty one leaves the delete without a filter.
            string SQlStr = " delete YbGameProduct  ";
            SQlStr = SQlStr + strWhere;

            try
            {
                // Unlike the other MyUpdate, nothing here is parameterized; the whole statement is
                // the concatenated text.
                int res = DbHelper.ExecuteCommand(SQlStr);
                if (res > 0)
                {
                    ret = true;
                }

            }
            catch
            {

                ret = false;
            }

            return ret;
        }

        public bool MyUpdate(string strWhere)
        {

            bool ret = false;
            // Everything after "set" comes from strWhere, so it must hold both the assignments and
            // the filter, for example "Amount=0 where ProductId=5".
            string SQlStr = " Update YbGameProduct set  ";
            SQlStr = SQlStr + strWhere;

            try
            {
                int res = DbHelper.ExecuteCommand(SQlStr);
                if (res > 0)
                {
                    ret = true;
                }

            }
            catch
            {

                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 获得数据列表：分页SQL ,需要先按照排序需要排序，
        /// </summary>
        /// <param name="startIndex">起始数 例2</param>
        /// <param name="pageSize">记录数:例1</param>
        /// <returns></returns>
        public DataSet GetGameProductPaged(int startIndex, int pageSize, string sortExpress,string strWhere)
        {
            // The inner query numbers rows with row_number() over the caller's sortExpress, and
            // the outer query keeps one window of that numbering; only the twelve listed columns
            // come back, not select *.
            string sqlpage = " select * from \r\n" +
                    "                    (\r\n" +
                    "                     select row_number() over(order by " + sortExpress + ") as orderId,\r\n" +
                    "                     A.ProductId,A.GameTypeId,A.ProductName,A.BuyPrice,A.FullcostPrice,\r\n" +
                    "                     A.InterfaceName,A.DiamondDisCountCost,A.UpdateDate,A.Amount,\r\n" +
                    "                     A.VictualerType,A.[OnLine],A.InterfaceProName from \r\n" +
                    "                     YbGameProduct as A   ";
            // A null strWhere also passes this test, which is harmless because concatenating null
            // adds nothing; a non-empty strWhere must start with the where keyword because it
            // follows the table alias directly.
            if (strWhere != "")
            {

                sqlpage = sqlpage + strWhere;
            }
            // The window is exclusive at the start and inclusive at the end: startIndex 20 and
            // pageSize 10 keep orderId 21 through 30, so startIndex counts the rows to skip.
            sqlpage = sqlpage + "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // string.Format runs over the whole text, including sortExpress and strWhere, so a
            // brace in either must be doubled or the call throws FormatException.
            sqlpage = string.Format(sqlpage, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(sqlpage);
            return ds;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long productId)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbGameProduct");
			strSql.Append(" where ");
			strSql.Append("productId=@productId");
            // The id reaches the query as the @productId parameter, with its value set on the next
            // line after the metadata object is built.
            List<SqlMetaData> parameters = new List<SqlMetaData>() { new SqlMetaData("@productId", DbType.String, true) };
            parameters[0].ColValue = productId;

			// DbHelper.Exists receives the count(1) query and returns the bool given back here.
			bool result=DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(parameters));
			return result;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbGameProduct entity)
        {
            bool ret = false;
            string strSql = string.Empty;
          // ChangeProperty is the list of changed columns that SqlBuilder turns into the
          // statement; when it is null, nothing is sent to the database and the method returns
          // false.
          List<SqlMetaData> addItem= entity.ChangeProperty;
          DbParameter[] sp = null;
          if (addItem != null)
          {
              // The "ADD" mode selects the insert form; SqlBuilder fills sp with the parameters
              // that match the generated text, and both go to ExecuteCommand together.
              strSql = SqlBuilder.BuilderSQL(addItem, "ADD", "YbGameProduct", out sp);
              try
              {
                  // Any exception from the insert is swallowed and reported as false, the same as
                  // an insert that affected no rows.
                  int res = DbHelper.ExecuteCommand(strSql, sp);
                  if (res > 0)
                  {
                      ret = true;
                  }
              }
              catch
              {
                  ret = false;
              }
          }
          else
          {
              ret = false;
          }
          return ret;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbGameProduct entity)
        {
            bool ret = false;
            string strSql = string.Empty;
            List<SqlMetaData> updateItem = entity.ChangeProperty;
            DbParameter[] sp = null;
            if (updateItem != null)
            {
                // Same flow as Add, with the "EDIT" mode; which columns SqlBuilder uses as the key
                // is decided by SqlBuilder and the entity's ChangeProperty.
                strSql = SqlBuilder.BuilderSQL(updateItem, "EDIT", "YbGameProduct", out sp);
                try
                {
                    int res = DbHelper.ExecuteCommand(strSql.ToString(),sp);
                    if (res > 0)
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbGameProduct entity)
        {
            bool ret = false;
            string strSql = string.Empty;
            List<SqlMetaData> deleteItem = entity.ChangeProperty;
            DbParameter[] sp = null;
            if (deleteItem != null )
            {
                // Same flow again, with the "DEL" mode, so the rows removed depend on what
                // ChangeProperty holds.
                strSql = SqlBuilder.BuilderSQL(deleteItem, "DEL", "YbGameProduct", out sp);
                try
                {
                    int res = DbHelper.ExecuteCommand(strSql.ToString(),sp);
                    if (res > 0)
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
            
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbGameProduct GetEntity(long productId)
        {

            StringBuilder strSql = new StringBuilder();
			strSql.Append("select * from YbGameProduct ");
			strSql.Append(" where ");
			strSql.Append("productId=@productId");
            List<SqlMetaData> parameters = new List<SqlMetaData>() { new SqlMetaData("@productId", DbType.String, true) };
            parameters[0].ColValue = productId;
            // The entity is created before the query but returned only when a row is found.
            EntYbGameProduct entity=new EntYbGameProduct();
            DataTable table = null;
            // A query failure leaves table null, so the caller gets null, the same result as when
            // no row matches the id.
            try
            {
                table = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parameters));
            }
            catch
            {
            }
			// Only the first row is read, and columns are looked up by name, so their order in the
			// table does not matter here.
			if(table!=null && table.Rows.Count>0)
			{
				// Each field is set only when its column is not DBNull; a null column leaves that
				// property at whatever default EntYbGameProduct gives it.
				if(!Convert.IsDBNull(table.Rows[0]["ProductId"]))
				{
                    entity.ProductId = Convert.ToInt64(table.Rows[0]["ProductId"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["GameTypeId"]))
				{
                    entity.GameTypeId = Convert.ToInt64(table.Rows[0]["GameTypeId"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["ProductName"]))
				{
                    entity.ProductName = Convert.ToString(table.Rows[0]["ProductName"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["BuyPrice"]))
				{
                    entity.BuyPrice = Convert.ToDouble(table.Rows[0]["BuyPrice"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["FullcostPrice"]))
				{
                    entity.FullcostPrice = Convert.ToDouble(table.Rows[0]["FullcostPrice"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["InterfaceName"]))
				{
                    entity.InterfaceName = Convert.ToString(table.Rows[0]["InterfaceName"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["DiamondDisCountCost"]))
				{
                    entity.DiamondDisCountCost = Convert.ToDouble(table.Rows[0]["DiamondDisCountCost"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["PopulaceDisCountCost"]))
				{
                    entity.PopulaceDisCountCost = Convert.ToDouble(table.Rows[0]["PopulaceDisCountCost"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["UpdateDate"]))
				{
                    entity.UpdateDate = Convert.ToDateTime(table.Rows[0]["UpdateDate"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["Amount"]))
				{
                    entity.Amount = Convert.ToInt32(table.Rows[0]["Amount"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["VictualerType"]))
				{
                    entity.VictualerType = Convert.ToInt32(table.Rows[0]["VictualerType"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["OnLine"]))
				{
                    entity.OnLine = Convert.ToInt32(table.Rows[0]["OnLine"]);
				}
				if(!Convert.IsDBNull(table.Rows[0]["InterfaceProName"]))
				{
                    entity.InterfaceProName = Convert.ToString(table.Rows[0]["InterfaceProName"]);
				}

                // The table is disposed only on this path; the not-found path returns without
                // disposing it.
                table.Dispose();
                return entity;
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// 获得数据列表:
        /// <example>
        /// <code>
        /// <para>举例：GetList(0, "IntField = 123 AND StringField = 'strName'", "order by ID desc")</para>
        /// </code>
        /// </example>
        /// </summary>
        public List<EntYbGameProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop adds "top n"; zero or a negative value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbGameProduct ");
            // The method adds the where keyword itself, so strWhere holds only the condition, for
            // example "Amount > 0".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            // Likewise the method adds "order by", so strOrderBy holds only the sort expression,
            // such as "ProductId desc".
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);

            }

            List<EntYbGameProduct> list = new List<EntYbGameProduct>();
            // There is no catch here, so a bad fragment or database error propagates to the
            // caller, unlike GetEntity.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntYbGameProduct entity = new EntYbGameProduct();
                    // Columns are read by position, so select * must return them in this order:
                    // ProductId, GameTypeId, ProductName, BuyPrice, FullcostPrice, InterfaceName,
                    // DiamondDisCountCost, PopulaceDisCountCost, UpdateDate, Amount,
                    // VictualerType, OnLine, InterfaceProName. The typed getters throw if a
                    // column's SQL type does not match.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.ProductId = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.GameTypeId = dr.GetInt64(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.ProductName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.BuyPrice = dr.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.FullcostPrice = dr.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.InterfaceName = dr.GetString(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.DiamondDisCountCost = dr.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entity.PopulaceDisCountCost = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entity.UpdateDate = dr.GetDateTime(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entity.Amount = dr.GetInt32(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entity.VictualerType = dr.GetInt32(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entity.OnLine = dr.GetInt32(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entity.InterfaceProName = dr.GetString(12);
                    }
                    list.Add(entity);
                }
                dr.Close();
            }
            return list;
        }
        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public List<EntYbGameProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {

            List<SqlMetaData> parameters = new List<SqlMetaData>();

            // The stored procedure receives the table name, the field list "*", the sort field,
            // page size, page index, order type and filter; all of them travel as parameters, and
            // how they are used is up to the procedure.
            SqlMetaData pm = new SqlMetaData("@tblname", "YbGameProduct", DbType.String, false);
            parameters.Add(pm);

            pm = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            parameters.Add(pm);

            pm = new SqlMetaData("@fldName", sortField, DbType.String, false);
            parameters.Add(pm);

            pm = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            parameters.Add(pm);

            pm = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            parameters.Add(pm);

            pm = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            parameters.Add(pm);

            pm = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            parameters.Add(pm);

            List<EntYbGameProduct> list = new List<EntYbGameProduct>();
            // The "pagination" procedure runs as a stored procedure, and the reader walks its
            // result sets in order: first the page rows, then the total.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parameters)))
            {
                // total is set before any rows are read so it is assigned even when the procedure
                // returns no second result set.
                total = 0;
                while (dr.Read())
                {
                    EntYbGameProduct entity = new EntYbGameProduct();
                    // The same positional mapping as GetList, so the procedure's "*" must return
                    // the table's columns in the same order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.ProductId = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.GameTypeId = dr.GetInt64(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.ProductName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.BuyPrice = dr.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.FullcostPrice = dr.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.InterfaceName = dr.GetString(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.DiamondDisCountCost = dr.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entity.PopulaceDisCountCost = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entity.UpdateDate = dr.GetDateTime(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entity.Amount = dr.GetInt32(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entity.VictualerType = dr.GetInt32(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entity.OnLine = dr.GetInt32(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entity.InterfaceProName = dr.GetString(12);
                    }
                    list.Add(entity);
                }
                // The total is read from the first column of the second result set's first row,
                // read as Int32 and widened to long; with no second set, total stays 0.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return list;

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbGameProduct GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // "top 1" without an order by means that when several rows match, which one comes back
            // is left to SQL Server.
            strSql.Append("select top 1 * from YbGameProduct ");
            strSql.Append(" where ");
            // strFilter is placed after where without checks, so it must be a complete condition;
            // an empty filter makes the statement invalid, the query throws, and the method
            // returns null.
            strSql.Append(string.Format("{0}",strFilter));

            EntYbGameProduct entity = new EntYbGameProduct();
            DataTable table = null;
            try
            {
                table = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            // A failed query returns null here, and an empty result returns null further down, so
            // callers see the same result for both cases.
            if (table == null)
            {
                return null;
            }
            if (table.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(table.Rows[0]["ProductId"]))
                {
                    entity.ProductId = Convert.ToInt64(table.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["GameTypeId"]))
                {
                    entity.GameTypeId = Convert.ToInt64(table.Rows[0]["GameTypeId"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["ProductName"]))
                {
                    entity.ProductName = Convert.ToString(table.Rows[0]["ProductName"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["BuyPrice"]))
                {
                    entity.BuyPrice = Convert.ToDouble(table.Rows[0]["BuyPrice"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["FullcostPrice"]))
                {
                    entity.FullcostPrice = Convert.ToDouble(table.Rows[0]["FullcostPrice"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName = Convert.ToString(table.Rows[0]["InterfaceName"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["DiamondDisCountCost"]))
                {
                    entity.DiamondDisCountCost = Convert.ToDouble(table.Rows[0]["DiamondDisCountCost"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["PopulaceDisCountCost"]))
                {
                    entity.PopulaceDisCountCost = Convert.ToDouble(table.Rows[0]["PopulaceDisCountCost"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["UpdateDate"]))
                {
                    entity.UpdateDate = Convert.ToDateTime(table.Rows[0]["UpdateDate"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["Amount"]))
                {
                    entity.Amount = Convert.ToInt32(table.Rows[0]["Amount"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["VictualerType"]))
                {
                    entity.VictualerType = Convert.ToInt32(table.Rows[0]["VictualerType"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["OnLine"]))
                {
                    entity.OnLine = Convert.ToInt32(table.Rows[0]["OnLine"]);
                }
                if (!Convert.IsDBNull(table.Rows[0]["InterfaceProName"]))
                {
                    entity.InterfaceProName = Convert.ToString(table.Rows[0]["InterfaceProName"]);
                }
                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 取单个字符串
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string sStr = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is spliced in as the select list, so it should be a single column name.
            strSql.Append(string.Format("select top 1 {0} from YbGameProduct", strSingle));
            // A null strFilter also passes this test and adds " where " with nothing after it,
            // which makes the query fail and the method return an empty string.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable table = null;
            try
            {
                table = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (table != null && table.Rows.Count > 0)
            {
                // The requested name is compared case-insensitively against the thirteen known
                // columns; a name outside this set returns an empty string even when the query
                // succeeded.
                if ("PRODUCTID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["ProductId"]))
                    {
                        // ToString formats numbers and dates with the current culture, so for
                        // example a BuyPrice of 1.5 may come back as "1,5" under some cultures.
                        sStr = table.Rows[0]["ProductId"].ToString();
                    }
                }
                if ("GAMETYPEID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["GameTypeId"]))
                    {
                        sStr = table.Rows[0]["GameTypeId"].ToString();
                    }
                }
                if ("PRODUCTNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["ProductName"]))
                    {
                        sStr = table.Rows[0]["ProductName"].ToString();
                    }
                }
                if ("BUYPRICE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["BuyPrice"]))
                    {
                        sStr = table.Rows[0]["BuyPrice"].ToString();
                    }
                }
                if ("FULLCOSTPRICE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["FullcostPrice"]))
                    {
                        sStr = table.Rows[0]["FullcostPrice"].ToString();
                    }
                }
                if ("INTERFACENAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["InterfaceName"]))
                    {
                        sStr = table.Rows[0]["InterfaceName"].ToString();
                    }
                }
                if ("DIAMONDDISCOUNTCOST" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["DiamondDisCountCost"]))
                    {
                        sStr = table.Rows[0]["DiamondDisCountCost"].ToString();
                    }
                }
                if ("POPULACEDISCOUNTCOST" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["PopulaceDisCountCost"]))
                    {
                        sStr = table.Rows[0]["PopulaceDisCountCost"].ToString();
                    }
                }
                if ("UPDATEDATE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["UpdateDate"]))
                    {
                        sStr = table.Rows[0]["UpdateDate"].ToString();
                    }
                }
                if ("AMOUNT" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["Amount"]))
                    {
                        sStr = table.Rows[0]["Amount"].ToString();
                    }
                }
                if ("VICTUALERTYPE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["VictualerType"]))
                    {
                        sStr = table.Rows[0]["VictualerType"].ToString();
                    }
                }
                if ("ONLINE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["OnLine"]))
                    {
                        sStr = table.Rows[0]["OnLine"].ToString();
                    }
                }
                if ("INTERFACEPRONAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(table.Rows[0]["InterfaceProName"]))
                    {
                        sStr = table.Rows[0]["InterfaceProName"].ToString();
                    }
                }
            }
            // An empty string is returned for a failed query, no row, a DBNull value or an
            // unrecognized column name.
            return sStr.ToString();
        }

        /// <summary>
        /// 取记录条数
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            // Count(*) always returns exactly one row, so on success Rows[0] exists and holds the
            // count.
            strSql.Append("select Count(*) from YbGameProduct ");
            // A null or empty filter counts every row; a filter such as "Amount > 0" produces
            // "select Count(*) from YbGameProduct  where Amount > 0".
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable table = null;
            try
            {
                // A query error is swallowed, leaves table null, and makes the method return 0.
                table = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }
            if (table != null && table.Rows[0] != null)
            {
                count = Convert.ToInt32(table.Rows[0][0]);
            }
            return count;
        }

        #region 事务

        /// <summary>
        /// 整理增加语句
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbGameProduct entity)
        {
            // The insert is built but not executed; the caller receives the SQL as Key and the
            // parameter array as Value to run later.
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> addItem = entity.ChangeProperty;
            DbParameter[] sp = null;
            // With a null ChangeProperty the default entry is returned, with both Key and Value
            // null, so callers must check Key before using it.
            if (addItem != null)
            {
                strSql = SqlBuilder.BuilderSQL(addItem, "ADD", "YbGameProduct", out sp);
                // "--" starts a T-SQL line comment, so the server ignores the appended GUID, while
                // each call gets a distinct Key even for identical statements.
                entry.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                entry.Value = sp;
            }
            return entry;
        }
        /// <summary>
        /// 整理更新语句
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbGameProduct entity)
        {
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> updateItem = entity.ChangeProperty;
            DbParameter[] sp = null;
            if (updateItem != null)
            {
                // Same as TAdd with the "EDIT" mode: a null ChangeProperty gives an entry with
                // null Key and Value, and the GUID after "--" keeps each Key distinct.
                strSql = SqlBuilder.BuilderSQL(updateItem, "EDIT", "YbGameProduct", out sp);
                entry.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                entry.Value = sp;
            }
            return entry;
        }
        /// <summary>
        /// 整理删出语句
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbGameProduct entity)
        {
            System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> deleteItem = entity.ChangeProperty;
            DbParameter[] sp = null;
            if (deleteItem != null)
            {
                // Same as TAdd with the "DEL" mode; the returned entry is not executed here, and
                // its Key is null when ChangeProperty is null.
                strSql = SqlBuilder.BuilderSQL(deleteItem, "DEL", "YbGameProduct", out sp);
                entry.Key = strSql + "--" + System.Guid.NewGuid().ToString();
                entry.Value = sp;
            }
            return entry;
        }
        #endregion
    }
}
