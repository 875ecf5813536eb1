/*
 * Maps rows of the YbNetGameProduct table to and from EntYbNetGameProduct objects, on top of the
 * shared DbHelper and SqlBuilder helpers. Reads come in three kinds: a single row by product id or
 * by a caller-written filter, a list by ad hoc SQL text, and a page through the "pagination"
 * stored procedure, which also reports a total. Add, Update and Delete pass the entity's
 * ChangeProperty metadata to SqlBuilder, run the generated statement at once, and turn any
 * exception or zero affected rows into false. TAdd, TUpdate and TDelete build the same statements
 * but only return them with their parameters, so the caller can run them later as a group. The
 * class holds no fields, so every call is independent of the others.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;
namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// Data-access class for one table; each method opens its own command through DbHelper, and no
    /// state is kept between calls.
    /// </summary>
    public class YbNetGameProductDAL : IYbNetGameProductDAL
    {

        #region IYbNetGameProductDAL 成员
        /// <summary>
        /// 得所有DataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The text is handed to DbHelper as written, so the caller supplies the complete
            // query; this method adds nothing to it.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// Returns whether a row with this product id exists, using a parameterized count query;
        /// the true/false decision is left to DbHelper.Exists.
        /// </summary>
        public bool Exists(long productId)
        {         
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from YbNetGameProduct");
            strSql.Append(" where ");
            strSql.Append("productId=@productId");
            // One metadata entry per SQL parameter; its name must match the @productId placeholder
            // in the query text above.
            List<SqlMetaData> MetaData = new List<SqlMetaData>()
            {
                new SqlMetaData("@productId",DbType.String,true)
            };
            // The value is set after construction because the list initializer only gives the name
            // and type; CreateParameter then turns the list into DbParameter objects.
            MetaData[0].ColValue=productId;
            bool ret=DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(MetaData));
            return ret;
        }

        /// <summary>
        /// Inserts the entity's changed fields. Returns true only when the statement affects at
        /// least one row; a null ChangeProperty, a failing statement, or zero affected rows all
        /// yield false, and no exception reaches the caller.
        /// </summary>
        public bool Add(EntYbNetGameProduct entity)
        {
            bool result =false;
            string strSql=string.Empty;
            // ChangeProperty holds the columns and values that were set on the entity; SqlBuilder
            // uses it both for the column list and for the parameter array it returns through
            // sqlPs.
            List<SqlMetaData> MetaData = entity.ChangeProperty;
            DbParameter[] sqlPs = null;

            if (MetaData != null)
            {
                // The "ADD" action makes SqlBuilder produce an insert for this table and fill
                // sqlPs with matching parameters; the SQL text and the parameters must be used
                // together.
                strSql =SqlBuilder.BuilderSQL(MetaData, "ADD", "YbNetGameProduct",out sqlPs);
                try
                {
                    // Suc is the affected-row count, so 1 for a single inserted row leads to true.
                    int Suc = DbHelper.ExecuteCommand(strSql,sqlPs);
                    if (Suc > 0)
                    {
                        result = true;
                    }

                }
                catch
                {
                    // Any exception, whether a constraint violation or a connection error, is
                    // swallowed here and reported only as false.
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
        /// Same flow as Add, but the "EDIT" action asks SqlBuilder for an update statement; which
        /// columns form the where clause is decided inside SqlBuilder from the metadata.
        /// </summary>
        public bool Update(EntYbNetGameProduct entity)
        {
            bool result = false;
            string strSql=string.Empty;
            List<SqlMetaData> MetaData = entity.ChangeProperty;
            DbParameter[] sqlPs = null;
            if (MetaData != null)
            {
                strSql =SqlBuilder.BuilderSQL(MetaData, "EDIT", "YbNetGameProduct", out sqlPs);

                try
                {
                    // An update that matches no row affects 0 rows and is therefore reported as
                    // false, the same as a failure.
                    int Suc = DbHelper.ExecuteCommand(strSql.ToString(), sqlPs);
                    if (Suc > 0)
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
        /// Same flow as Add with the "DEL" action; the row to delete is still picked from the
        /// entity's ChangeProperty metadata, so the key fields must have been set on the entity.
        /// </summary>
        public bool Delete(EntYbNetGameProduct entity)
        {
            bool result = false;
            string strSql=string.Empty;
            List<SqlMetaData> MetaData = entity.ChangeProperty;
            DbParameter[] sqlPs = null;
            if (MetaData != null)
            {
                strSql =SqlBuilder.BuilderSQL(MetaData, "DEL", "YbNetGameProduct",out sqlPs);

                try
                {
                    // Deleting a row that is already gone affects 0 rows and returns false.
                    int Suc = DbHelper.ExecuteCommand(strSql.ToString(), sqlPs);
                    if (Suc > 0)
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
        /// Loads one row by product id into a new entity. Returns null when the query throws or
        /// finds no row; columns holding DBNull are skipped, so those properties keep the entity's
        /// default values.
        /// </summary>
        public EntYbNetGameProduct GetEntity(long productId)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbNetGameProduct ");
            strSql.Append(" where ");
            strSql.Append("productId=@productId");
            List<SqlMetaData> MetaData = new List<SqlMetaData>()
            {
                new SqlMetaData("@productId",DbType.String,true)
            };
            MetaData[0].ColValue=productId;
            // The entity is created before the query but only returned when a row is found; on the
            // other paths it is discarded.
            EntYbNetGameProduct entity = new EntYbNetGameProduct();
            DataTable dt = null;
            try
            {
                // Query errors are swallowed and leave dt null, which the check below treats the
                // same as "not found".
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(MetaData));
            }
            catch { }

            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns are read by name here, so the table's column order does not matter,
                // unlike GetList, which reads by position.
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    entity.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["NetGameId"]))
                {
                    entity.NetGameId = Convert.ToInt64(dt.Rows[0]["NetGameId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductName"]))
                {
                    entity.ProductName = Convert.ToString(dt.Rows[0]["ProductName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                {
                    entity.BuyPrice = Convert.ToDouble(dt.Rows[0]["BuyPrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["FullcostPrice"]))
                {
                    entity.FullcostPrice = Convert.ToDouble(dt.Rows[0]["FullcostPrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName = Convert.ToString(dt.Rows[0]["InterfaceName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DiamondDisCountCost"]))
                {
                    entity.DiamondDisCountCost = Convert.ToDouble(dt.Rows[0]["DiamondDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PopulaceDisCountCost"]))
                {
                    entity.PopulaceDisCountCost = Convert.ToDouble(dt.Rows[0]["PopulaceDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UpdateDate"]))
                {
                    entity.UpdateDate = Convert.ToDateTime(dt.Rows[0]["UpdateDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Amount"]))
                {
                    entity.Amount = Convert.ToInt32(dt.Rows[0]["Amount"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VictualerType"]))
                {
                    entity.VictualerType = Convert.ToInt32(dt.Rows[0]["VictualerType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OnLine"]))
                {
                    entity.OnLine = Convert.ToInt32(dt.Rows[0]["OnLine"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceProName"]))
                {
                    entity.InterfaceProName = Convert.ToString(dt.Rows[0]["InterfaceProName"]);
                }
                // The table is disposed only on this path; on the not-found path it is left to the
                // garbage collector.
                dt.Dispose();
                return entity;
            }
            return null;
        }

        /// <summary>
        /// Builds and runs a plain select over the table. Example: intTop 10, strWhere "OnLine=1",
        /// strOrderBy "UpdateDate desc" gives "select top 10 *  from YbNetGameProduct  where
        /// OnLine=1 order by UpdateDate desc". An intTop of 0 or less, and a null or empty where or
        /// order text, leave that clause out.
        /// </summary>
        public List<EntYbNetGameProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql=new StringBuilder();
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ",intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbNetGameProduct ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere and strOrderBy become part of the SQL exactly as written, so they must
                // be valid T-SQL for this table's columns.
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbNetGameProduct> result = new List<EntYbNetGameProduct>();
            // Unlike the single-row readers, this call has no try/catch, so query errors reach the
            // caller; the using block closes the reader on both paths.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    EntYbNetGameProduct entity = new EntYbNetGameProduct();
                    // Fields are read by position 0 to 12, so "select *" must return the columns
                    // in this order: ProductId, NetGameId, ProductName, BuyPrice, FullcostPrice,
                    // InterfaceName, DiamondDisCountCost, PopulaceDisCountCost, UpdateDate,
                    // Amount, VictualerType, OnLine, InterfaceProName.
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        // Typed getters such as GetInt64 and GetDouble expect the stored type to
                        // match, which is why each call is paired with the DBNull check above it.
                        entity.ProductId = reader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entity.NetGameId = reader.GetInt64(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        entity.ProductName = reader.GetString(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        entity.BuyPrice = reader.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(4)))
                    {
                        entity.FullcostPrice = reader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(5)))
                    {
                        entity.InterfaceName = reader.GetString(5);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(6)))
                    {
                        entity.DiamondDisCountCost = reader.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(7)))
                    {
                        entity.PopulaceDisCountCost = reader.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(8)))
                    {
                        entity.UpdateDate = reader.GetDateTime(8);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(9)))
                    {
                        entity.Amount = reader.GetInt32(9);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(10)))
                    {
                        entity.VictualerType = reader.GetInt32(10);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(11)))
                    {
                        entity.OnLine = reader.GetInt32(11);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(12)))
                    {
                        entity.InterfaceProName = reader.GetString(12);
                    }
                    result.Add(entity);
                }
                reader.Close();
            }
            return result;
        }

        /// <summary>
        /// Reads one page of rows through the "pagination" stored procedure and puts the count it
        /// reports into total. The procedure is given the table name, "*" as the field list, the
        /// sort field, page size, page index, order type and where text; how it uses them is
        /// defined in the database.
        /// </summary>
        public List<EntYbNetGameProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The parameter names must match the stored procedure's declared parameters; each
            // entry is built in full through the constructor, so no ColValue assignment is needed.
            List<SqlMetaData> MetaList = new List<SqlMetaData>() ;

            SqlMetaData sqlParameter = new SqlMetaData ("@tblname","YbNetGameProduct"
                            , DbType.String, false);
            MetaList .Add (sqlParameter );
            sqlParameter = new SqlMetaData ("@strGetFields","*"
                            , DbType.String, false);
            MetaList.Add(sqlParameter);
            sqlParameter = new SqlMetaData ("@fldName",sortField
                                                , DbType.String, false);
            MetaList.Add(sqlParameter);
            sqlParameter = new SqlMetaData("@PageSize", pagesize
                                                , DbType.Int32, false);
            MetaList.Add(sqlParameter);
            sqlParameter = new SqlMetaData ("@PageIndex",  page
                                    , DbType.Int32, false);
            MetaList.Add(sqlParameter);
            sqlParameter = new SqlMetaData("@OrderType",  orderby
                                    , DbType.Int32, false);
            MetaList.Add(sqlParameter);
            // strWhere is passed as a parameter value, not added to this command's text; any
            // effect it has on the query comes from the procedure.
            sqlParameter = new SqlMetaData ("@strWhere",  strWhere
                                    , DbType.String , false);
            MetaList.Add(sqlParameter);
            List<EntYbNetGameProduct> result = new List<EntYbNetGameProduct>();
            using (DbDataReader reader =DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure,DbHelper.CreateParameter( MetaList)))
            {
                // total is assigned inside the using block so the out parameter is set before any
                // return path; it stays 0 if no second result set is returned.
                total = 0;
                while (reader.Read())
                {
                    EntYbNetGameProduct entity = new EntYbNetGameProduct();
                    // Row mapping is the same positional mapping as in GetList, so both depend on
                    // the same column order.
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                    {
                        entity.ProductId = reader.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(1)))
                    {
                        entity.NetGameId = reader.GetInt64(1);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(2)))
                    {
                        entity.ProductName = reader.GetString(2);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(3)))
                    {
                        entity.BuyPrice = reader.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(4)))
                    {
                        entity.FullcostPrice = reader.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(5)))
                    {
                        entity.InterfaceName = reader.GetString(5);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(6)))
                    {
                        entity.DiamondDisCountCost = reader.GetDouble(6);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(7)))
                    {
                        entity.PopulaceDisCountCost = reader.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(8)))
                    {
                        entity.UpdateDate = reader.GetDateTime(8);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(9)))
                    {
                        entity.Amount = reader.GetInt32(9);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(10)))
                    {
                        entity.VictualerType = reader.GetInt32(10);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(11)))
                    {
                        entity.OnLine = reader.GetInt32(11);
                    }
                    if (!Convert.IsDBNull(reader.GetValue(12)))
                    {
                        entity.InterfaceProName = reader.GetString(12);
                    }
                    result.Add(entity);
                }
                // The rows come first and the count comes after, in a second result set;
                // NextResult moves to it only after every row has been read. Example: page 2 of 20
                // rows out of 45 gives 20 entities and total 45.
                if (reader.NextResult())
                {
                    if (reader.Read())
                        total = reader.GetInt32(0);
                }
                reader.Close();
            }
            return result;
        }


        /// <summary>
        /// Returns the first row that matches a caller-written filter, or null when nothing matches
        /// or the query fails. The filter is required: it is always placed after " where ".
        /// </summary>
        public EntYbNetGameProduct GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // "top 1" without an order by lets SQL Server return any one of the matching rows, so
            // the filter should pick a single row when the choice matters.
            strSql.Append("select top 1 * from YbNetGameProduct ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}",strFilter));
            EntYbNetGameProduct entity = new EntYbNetGameProduct();
            DataTable dt = null;
            try
            {
                // Errors are swallowed, and dt stays null, which is handled by the check just
                // below.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }

            if (dt == null)
            {
                return null;
            }
            // Column mapping is the same name-based mapping used by GetEntity.
            if (dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    entity.ProductId = Convert.ToInt64(dt.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["NetGameId"]))
                {
                    entity.NetGameId = Convert.ToInt64(dt.Rows[0]["NetGameId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductName"]))
                {
                    entity.ProductName = Convert.ToString(dt.Rows[0]["ProductName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                {
                    entity.BuyPrice = Convert.ToDouble(dt.Rows[0]["BuyPrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["FullcostPrice"]))
                {
                    entity.FullcostPrice = Convert.ToDouble(dt.Rows[0]["FullcostPrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName = Convert.ToString(dt.Rows[0]["InterfaceName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DiamondDisCountCost"]))
                {
                    entity.DiamondDisCountCost = Convert.ToDouble(dt.Rows[0]["DiamondDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PopulaceDisCountCost"]))
                {
                    entity.PopulaceDisCountCost = Convert.ToDouble(dt.Rows[0]["PopulaceDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UpdateDate"]))
                {
                    entity.UpdateDate = Convert.ToDateTime(dt.Rows[0]["UpdateDate"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Amount"]))
                {
                    entity.Amount = Convert.ToInt32(dt.Rows[0]["Amount"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["VictualerType"]))
                {
                    entity.VictualerType = Convert.ToInt32(dt.Rows[0]["VictualerType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OnLine"]))
                {
                    entity.OnLine = Convert.ToInt32(dt.Rows[0]["OnLine"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceProName"]))
                {
                    entity.InterfaceProName = Convert.ToString(dt.Rows[0]["InterfaceProName"]);
                }
                return entity;
            }
            return null;
        }

        /// <summary>
        /// Returns one column of the first matching row as a string. Example: strSingle "BuyPrice"
        /// and strFilter "ProductId=5" run "select top 1 BuyPrice from YbNetGameProduct where
        /// ProductId=5", and the match on "BUYPRICE" returns the value's ToString text. The result
        /// is an empty string when there is no row, when the query fails, when the value is DBNull,
        /// or when strSingle is not one of the thirteen column names checked below.
        /// </summary>
        public String GetSingleValue(string strSingle, string strFilter)
        {
           string ret=string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle goes into the select list as written, so a valid expression that is not a
            // plain column name still runs but returns an empty string.
            strSql.Append(string.Format("select top 1 {0} from YbNetGameProduct",strSingle));
            // Only an exactly empty filter leaves the where clause out; a null filter still
            // appends " where ".
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt != null && dt.Rows.Count > 0)
            {
                // The column name is compared in upper case, so "buyprice" and "BuyPrice" both
                // match. The checks are separate ifs, but at most one can match a given name.
                if ("PRODUCTID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    ret = dt.Rows[0]["ProductId"].ToString();
                }
                if ("NETGAMEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["NetGameId"]))
                {
                    ret = dt.Rows[0]["NetGameId"].ToString();
                }
                if ("PRODUCTNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ProductName"]))
                {
                    ret = dt.Rows[0]["ProductName"].ToString();
                }
                if ("BUYPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                {
                    ret = dt.Rows[0]["BuyPrice"].ToString();
                }
                if ("FULLCOSTPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["FullcostPrice"]))
                {
                    ret = dt.Rows[0]["FullcostPrice"].ToString();
                }
                if ("INTERFACENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    ret = dt.Rows[0]["InterfaceName"].ToString();
                }
                if ("DIAMONDDISCOUNTCOST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["DiamondDisCountCost"]))
                {
                    ret = dt.Rows[0]["DiamondDisCountCost"].ToString();
                }
                if ("POPULACEDISCOUNTCOST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PopulaceDisCountCost"]))
                {
                    ret = dt.Rows[0]["PopulaceDisCountCost"].ToString();
                }
                if ("UPDATEDATE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UpdateDate"]))
                {
                    // The date is turned into text by DateTime.ToString, so its format follows the
                    // current culture.
                    ret = dt.Rows[0]["UpdateDate"].ToString();
                }
                if ("AMOUNT" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Amount"]))
                {
                    ret = dt.Rows[0]["Amount"].ToString();
                }
                if ("VICTUALERTYPE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["VictualerType"]))
                {
                    ret = dt.Rows[0]["VictualerType"].ToString();
                }
                if ("ONLINE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["OnLine"]))
                {
                    ret = dt.Rows[0]["OnLine"].ToString();
                }
                if ("INTERFACEPRONAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["InterfaceProName"]))
                {
                    ret = dt.Rows[0]["InterfaceProName"].ToString();
                }
            }
            return ret.ToString();
        }

        /// <summary>
        /// Counts rows, optionally limited by a filter that is added after " where " as written; a
        /// null or empty filter counts the whole table. Query errors are swallowed and give 0.
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbNetGameProduct ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            // A count query returns a single row, so the first cell of that row holds the count.
            if (dt != null && dt.Rows[0] != null)
            {

                ret = Convert.ToInt32(dt.Rows[0][0]);
            }
            return ret;
        }

        /// <summary>
        /// Builds the same insert statement as Add but does not run it. The returned entry has the
        /// SQL text as its key and the DbParameter array as its value; when ChangeProperty is null
        /// both are left null.
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbNetGameProduct entity)
        {
            DictionaryEntry Result;
            Result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> MetaData = entity.ChangeProperty;
            DbParameter[] sqlPs = null;

            if (MetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(MetaData, "ADD", "YbNetGameProduct", out sqlPs);
                // "--" starts a T-SQL line comment, so the GUID added after it does not change
                // what runs, and it gives each key its own value even when two statements are
                // identical.
                Result.Key =strSql+"--"+ Guid.NewGuid().ToString();
                Result.Value = sqlPs;               
     
            }
            return Result;
        }

        /// <summary>
        /// The update counterpart of TAdd: it uses the "EDIT" statement from SqlBuilder and the
        /// same key format with a "--" GUID suffix.
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbNetGameProduct entity)
        {
            DictionaryEntry Result;
            Result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> MetaData = entity.ChangeProperty;
            DbParameter[] sqlPs = null;
            if (MetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(MetaData, "EDIT", "YbNetGameProduct", out sqlPs);
                // The SQL and its parameters stay paired in one entry; whoever runs the entry must
                // pass Result.Value together with this key's SQL text.
                Result.Key = strSql + "--" + Guid.NewGuid().ToString();
                Result.Value = sqlPs;                
            }
            return Result;
        }

        /// <summary>
        /// The delete counterpart of TAdd: the "DEL" statement picks its row from the entity's
        /// ChangeProperty, as Delete does, but nothing runs here.
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbNetGameProduct entity)
        {
            DictionaryEntry Result;
            Result = new DictionaryEntry();
            
            string strSql = string.Empty;
            List<SqlMetaData> MetaData = entity.ChangeProperty;
            DbParameter[] sqlPs = null;
            // When there is no change metadata, the entry keeps a null Key and Value, so callers
            // that collect entries need to check for that.
            if (MetaData != null)
            {
                strSql = SqlBuilder.BuilderSQL(MetaData, "DEL", "YbNetGameProduct", out sqlPs);
                Result.Key = strSql + "--" + Guid.NewGuid().ToString();
                Result.Value = sqlPs;    
            }
            return Result;
        }

        #endregion

    }
}
