/*
 * Maps rows of the YbProduct table to EntYbProduct objects and back, using DbHelper to run SQL and
 * SqlBuilder to turn an entity's changed properties into an insert, update or delete. Reads come
 * in several forms: by id, by a caller-written filter, as a top-N list, as a row_number page, as a
 * page from the "pagination" stored procedure, as one column value, and as a count. Write methods
 * report success as a bool that is true only when at least one row was affected; any exception is
 * caught and reported as false. Several methods paste caller-supplied SQL fragments straight into
 * the statement, so callers must pass text that is already valid T-SQL.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
/// <summary>
/// dbo.YbProduct 数据访问类
/// </summary>
public class YbProductDAL:IYbProductDAL
{

#region 其他操作方法
		/// <summary>
		/// Runs any caller-supplied SQL through DbHelper unchanged and returns whatever DataSet it
		/// produces; nothing here limits it to the YbProduct table.
		/// </summary>
		public DataSet GetDataSet(string sql) {
			return DbHelper.GetDataSet(sql);
		}
		/// <summary>
        /// 更新渠道状态
        /// </summary>
		public bool MyUpdate(string onLine, string strWhere)
        {
            // Stays false unless the update runs and touches at least one row, so a filter
            // matching nothing and a failed command both give false.
            bool result = false;
            string sql = " Update YbProduct set [OnLine]=@onLine ";
            // strWhere is appended right after the parameter, so it must carry its own "where"
            // keyword; an empty string updates the OnLine column of every row.
            sql = sql + strWhere;
            List<SqlMetaData> pList = new List<SqlMetaData>()
            {
                new SqlMetaData("@onLine", onLine ?? string.Empty, System.Data.DbType.String, false)
            };
            try
            {
                int i = DbHelper.ExecuteCommand(sql, DbHelper.CreateParameter(pList));
                if (i > 0) result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
		/// <summary>
		/// Pages the table newest first: rows are numbered by UpdateDate descending, and the outer
		/// query keeps numbers in (startIndex, startIndex + pageSize]; for example startIndex 20
		/// and pageSize 10 keep rows 21 through 30.
		/// </summary>
		public DataSet GetProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // The inner select names its columns, so the DataSet carries orderId plus these twelve
            // columns and no PopulaceDisCountCost.
            string strSql = @"select * from 
    (
     select row_number() over(order by UpdateDate desc) as 

orderId,Id,ProductId,ProductName,Area,Cost,BuyPrice,OperatorName,DiamondDisCountCost,InterfaceName,TypeName,[UpdateDate],[OnLine] from 
     YbProduct ";

            // strWhere lands inside the inner query before row_number is applied, so it must start
            // with "where"; filtering there makes the numbering, and so the page bounds, count
            // only matching rows.
            if (strWhere != "")
            {
                strSql += strWhere;
            }
            strSql += "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // Both placeholders take the integers directly, so the paging bounds are computed by
            // SQL Server rather than in C#.
            strSql = string.Format(strSql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }


		//自定义语句删除
		public bool MyDelete(string strWhere)
        {
            bool result = false;
            // The caller's text follows the table name directly, so it must include "where"; an
            // empty strWhere makes this a delete of every row.
            string sql = "delete YbProduct  ";
            sql = sql + strWhere;
            try
            {
                int i = DbHelper.ExecuteCommand(sql);
                if (i > 0) result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Here strWhere is everything after "set": the caller writes both the column assignments
        /// and any where clause, e.g. "Cost=1 where Id=5".
        /// </summary>
        public bool MyUpdate(string strWhere)
        {
            bool result = false;
            string sql = " update YbProduct set ";
            sql = sql + strWhere;
            try
            {
                int i = DbHelper.ExecuteCommand(sql);
                if (i > 0) result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
#endregion


#region  ExtensionMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
             // Counts rows with the given id and lets DbHelper.Exists turn that query's result
             // into the bool.
             StringBuilder strSql=new StringBuilder();
             strSql.Append("select count(1) from YbProduct");
             strSql.Append(" where ");
                        strSql.Append("id=@id");
                        List<SqlMetaData> pList = new List<SqlMetaData>()
                        {
                         new SqlMetaData("@id", System.Data.DbType.String ,true)

                        };
                        // The metadata is built without a value and the id is attached afterwards
                        // through ColValue before the parameters are created.
                        pList[0].ColValue = id;
            return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(pList));
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbProduct entity)
        {
            bool result = false;
            string strSQL = string.Empty;
            // ChangeProperty supplies the column values to write; when it is null no SQL is built
            // and the method returns false without reaching the database.
            List<SqlMetaData> pList = entity.ChangeProperty;
            DbParameter[] param = null;
            if (pList != null)
            {
               // SqlBuilder returns the insert text and fills param with the matching parameters;
               // both must be passed together to ExecuteCommand.
               strSQL = SqlBuilder.BuilderSQL(pList, "ADD", "YbProduct", out param);
                try
                {
                    int i = DbHelper.ExecuteCommand(strSQL, param);
                    if (i > 0) result = true;
                }
                catch(Exception ex)
                {
                    result = false;
                }
            }
            else
                result = false;
            return result;
        }
     
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbProduct entity)
        {
            bool result = false;
            string strSQL = string.Empty;

            // Same flow as Add, with "EDIT" telling SqlBuilder to build an update from the
            // entity's changed properties.
            List<SqlMetaData> pList = entity.ChangeProperty;
            DbParameter[] param = null;
            if (pList != null)
            {
                strSQL = SqlBuilder.BuilderSQL(pList, "EDIT", "YbProduct", out param);
                try
                {
                    int i = DbHelper.ExecuteCommand(strSQL.ToString(), param);
                    if (i > 0) result = true;
                }
                catch(Exception ex)
                {
                    result = false;
                }
            }
            else
                result = false;
            return result;
        }
      
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbProduct entity)
        {
            bool result = false;
            string strSQL = string.Empty;
            // Same flow again with "DEL"; the delete's conditions come from whatever the entity's
            // ChangeProperty list holds.
            List<SqlMetaData> pList = entity.ChangeProperty;
            DbParameter[] param = null;
            if (pList != null)
            {
                strSQL = SqlBuilder.BuilderSQL(pList, "DEL", "YbProduct", out param);
                try
                {
                    int i = DbHelper.ExecuteCommand(strSQL.ToString(), param);
                    if (i > 0) result = true;
                }
                catch (Exception ex)
                {
                    result = false;
                }
            }
            else
                result = false;
            return result;
        }
   
		/// <summary>
        /// 得到一个EntYbProduct对象实体
        /// </summary>
        public EntYbProduct GetEntity(long id)
        {
            // Selects the row whose id matches; since the table is read with select *, each field
            // is then fetched by column name, so column order does not matter here.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbProduct ");
            strSql.Append(" where ");
                        strSql.Append("id=@id");
                        List<SqlMetaData> pList = new List<SqlMetaData>()
                        {
                         new SqlMetaData("@id", System.Data.DbType.String ,true)

                        };
                        pList[0].ColValue = id;
            // Created before the query but only returned when a row is found, so callers see null
            // both for a missing id and for a query that threw.
            EntYbProduct entity= new EntYbProduct();
             System.Data.DataTable dt = null;
            // A failing query is ignored here and leaves dt null, which the next check turns into
            // a null result.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(pList));   
            }
            catch
            { }
            // Each column is copied only when it is not DBNull, so a NULL in the table leaves that
            // property at the entity's default value.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    // Convert methods accept any compatible stored type, e.g. an int column still
                    // fills the long Id.
                    entity.Id= Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    entity.ProductId= Convert.ToString(dt.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductName"]))
                {
                    entity.ProductName= Convert.ToString(dt.Rows[0]["ProductName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                {
                    entity.Cost= Convert.ToDouble(dt.Rows[0]["Cost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                {
                    entity.Area= Convert.ToString(dt.Rows[0]["Area"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OperatorName"]))
                {
                    entity.OperatorName= Convert.ToString(dt.Rows[0]["OperatorName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OnLine"]))
                {
                    entity.OnLine= Convert.ToInt32(dt.Rows[0]["OnLine"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                {
                    entity.BuyPrice= Convert.ToDouble(dt.Rows[0]["BuyPrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName= Convert.ToString(dt.Rows[0]["InterfaceName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TypeName"]))
                {
                    entity.TypeName= Convert.ToString(dt.Rows[0]["TypeName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DiamondDisCountCost"]))
                {
                    entity.DiamondDisCountCost= Convert.ToDouble(dt.Rows[0]["DiamondDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PopulaceDisCountCost"]))
                {
                    entity.PopulaceDisCountCost= Convert.ToDouble(dt.Rows[0]["PopulaceDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UpdateDate"]))
                {
                    entity.UpdateDate= Convert.ToDateTime(dt.Rows[0]["UpdateDate"]);
                }
                // The table is disposed only on this path; the not-found path returns without
                // disposing it.
                dt.Dispose();
                return entity;
            }
            else
                return null;
        }




        /// <summary>
        /// 获得数据列表(TOP,WHERE,ORDER BY)
        /// </summary>
        public List<EntYbProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql=new StringBuilder();
            // A positive intTop limits the result with "top N"; zero or a negative value returns
            // every matching row.
            if(intTop>0)
            {
            strSql.Append(string.Format("select top {0} * ",intTop));
            }
            else
            {
            strSql.Append("select * ");
            }
            strSql.Append(" from YbProduct ");
            if (!string.IsNullOrEmpty(strWhere))
            {
            // Unlike GetProductPaged and MyDelete, this method adds the "where" and "order by"
            // keywords itself, so strWhere and strOrderBy must be bare conditions and column
            // lists.
            strSql.Append(" where " + strWhere);
            }
            if(!string.IsNullOrEmpty(strOrderBy))
            {
            strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbProduct> list = new List<EntYbProduct>();
            // The reader is consumed fully inside the using block, so the connection work is
            // finished before the list is returned.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {        
                while (dr.Read())
                {
				EntYbProduct entity = new EntYbProduct();
                // Columns are read by position 0 to 12 from select *, so this relies on the
                // table's column order being Id, ProductId, ProductName, Cost, Area, OperatorName,
                // OnLine, BuyPrice, InterfaceName, TypeName, DiamondDisCountCost,
                // PopulaceDisCountCost, UpdateDate.
                if (!Convert.IsDBNull(dr.GetValue(0)))
                {
                // Typed getters such as GetInt64 and GetDouble need the column's stored SQL type
                // to match exactly, whereas the Convert calls in GetEntity also accept compatible
                // types.
                entity.Id= dr.GetInt64(0);
                }
                if (!Convert.IsDBNull(dr.GetValue(1)))
                {
                entity.ProductId= dr.GetString(1);
                }
                if (!Convert.IsDBNull(dr.GetValue(2)))
                {
                entity.ProductName= dr.GetString(2);
                }
                if (!Convert.IsDBNull(dr.GetValue(3)))
                {
                entity.Cost= dr.GetDouble(3);
                }
                if (!Convert.IsDBNull(dr.GetValue(4)))
                {
                entity.Area= dr.GetString(4);
                }
                if (!Convert.IsDBNull(dr.GetValue(5)))
                {
                entity.OperatorName= dr.GetString(5);
                }
                if (!Convert.IsDBNull(dr.GetValue(6)))
                {
                entity.OnLine= dr.GetInt32(6);
                }
                if (!Convert.IsDBNull(dr.GetValue(7)))
                {
                entity.BuyPrice= dr.GetDouble(7);
                }
                if (!Convert.IsDBNull(dr.GetValue(8)))
                {
                entity.InterfaceName= dr.GetString(8);
                }
                if (!Convert.IsDBNull(dr.GetValue(9)))
                {
                entity.TypeName= dr.GetString(9);
                }
                if (!Convert.IsDBNull(dr.GetValue(10)))
                {
                entity.DiamondDisCountCost= dr.GetDouble(10);
                }
                if (!Convert.IsDBNull(dr.GetValue(11)))
                {
                entity.PopulaceDisCountCost= dr.GetDouble(11);
                }
                if (!Convert.IsDBNull(dr.GetValue(12)))
                {
                entity.UpdateDate= dr.GetDateTime(12);
                }
                    list.Add(entity);
                }
                dr.Close();
            }
            return list;
        }

        #region  ExtensionMethod
        /// <summary>
        /// 获得前几行数据(宏编辑器引擎生成SQL LIST<T>语句详细方法)
        /// </summary>
        public List<EntYbProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Builds the inputs of the "pagination" stored procedure: table name, select list "*",
            // sort field, page size, page index, order type and a where clause, all passed by
            // name.
            List<SqlMetaData> pList = new List<SqlMetaData>();
                        SqlMetaData mtableName = new SqlMetaData("@tblname" , "YbProduct" , DbType.String , false);
                            pList.Add(mtableName);
                                    mtableName = new SqlMetaData("@strGetFields" , "*" , DbType.String , false);
                            pList.Add(mtableName);
                                    // sortField and strWhere go in as values of parameters, so how
                                    // they become SQL is decided inside the stored procedure.
                                    mtableName = new SqlMetaData("@fldName" , sortField , DbType.String , false);
                            pList.Add(mtableName);
                                    mtableName = new SqlMetaData("@PageSize" , pagesize , DbType.Int32 , false);
                            pList.Add(mtableName);
                                    mtableName = new SqlMetaData("@PageIndex" , page , DbType.Int32 , false);
                            pList.Add(mtableName);
                                    mtableName = new SqlMetaData("@OrderType" , orderby , DbType.Int32 , false);
                            pList.Add(mtableName);
                                    mtableName = new SqlMetaData("@strWhere" , strWhere , DbType.String , false);
                            pList.Add(mtableName);
                                    List<EntYbProduct> list = new List<EntYbProduct>();
            // The procedure is expected to return the page rows first and the total row count as a
            // second result set.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(pList)))
            {
                // total is set before reading so the out parameter has a value even when no count
                // result set follows.
                total = 0;
                while (dr.Read())
                {
                    EntYbProduct entity = new EntYbProduct();
                    // Same positional mapping as GetList, so the procedure's "*" select must yield
                    // the columns in table order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        entity.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        entity.ProductId = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        entity.ProductName = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        entity.Cost = dr.GetDouble(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        entity.Area = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        entity.OperatorName = dr.GetString(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        entity.OnLine = dr.GetInt32(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        entity.BuyPrice = dr.GetDouble(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        entity.InterfaceName = dr.GetString(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        entity.TypeName = dr.GetString(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        entity.DiamondDisCountCost = dr.GetDouble(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        entity.PopulaceDisCountCost = dr.GetDouble(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        entity.UpdateDate = dr.GetDateTime(12);
                    }
                    list.Add(entity);
                }
                // The count is read only if a second result set exists and has a row; otherwise
                // total stays 0 even when rows were returned.
                if (dr.NextResult() && dr.Read())
                    total = dr.GetInt32(0);
                dr.Close();
            }
            return list;
        }
        /// <summary>
        /// 过滤查询
        /// </summary>
        public EntYbProduct GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql=new StringBuilder();
            // strFilter is inserted after "where" verbatim and only the first match is taken; with
            // no order by, which row is first when several match is up to SQL Server.
            strSql.Append("select top 1 * from YbProduct ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}",strFilter));
            EntYbProduct entity = new EntYbProduct();
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());   
            }
            catch
            { }
            // A null table means the query threw, and is reported as null just like no matching
            // row.
            if (dt == null) return null;
            if (dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    entity.Id= Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    entity.ProductId= Convert.ToString(dt.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductName"]))
                {
                    entity.ProductName= Convert.ToString(dt.Rows[0]["ProductName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                {
                    entity.Cost= Convert.ToDouble(dt.Rows[0]["Cost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                {
                    entity.Area= Convert.ToString(dt.Rows[0]["Area"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OperatorName"]))
                {
                    entity.OperatorName= Convert.ToString(dt.Rows[0]["OperatorName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OnLine"]))
                {
                    entity.OnLine= Convert.ToInt32(dt.Rows[0]["OnLine"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                {
                    entity.BuyPrice= Convert.ToDouble(dt.Rows[0]["BuyPrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                    entity.InterfaceName= Convert.ToString(dt.Rows[0]["InterfaceName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TypeName"]))
                {
                    entity.TypeName= Convert.ToString(dt.Rows[0]["TypeName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DiamondDisCountCost"]))
                {
                    entity.DiamondDisCountCost= Convert.ToDouble(dt.Rows[0]["DiamondDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["PopulaceDisCountCost"]))
                {
                    entity.PopulaceDisCountCost= Convert.ToDouble(dt.Rows[0]["PopulaceDisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UpdateDate"]))
                {
                    entity.UpdateDate= Convert.ToDateTime(dt.Rows[0]["UpdateDate"]);
                }
                // Unlike GetEntity, the table is not disposed before returning.
                return entity;
            }
            else
                return null;
        }


 
        /// <summary>
        /// 获得单一的记录(单个数据项)
        /// </summary>
        public string GetSingleValue(string strSingle,string strFilter)
        {
            // Starts empty and is returned unchanged when no row matches, the query fails, or the
            // value is DBNull.
            string strResult = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle is used twice: as the select expression here, and below as the column name
            // to read back from the row.
            strSql.Append(string.Format("select top 1 {0} from YbProduct",strSingle));
            // Only an empty filter skips the where clause; any other text, including whitespace,
            // produces " where " followed by that text.
            if (strFilter != "")
            {
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());   
            }
            catch
            { }
            if (dt != null && dt.Rows.Count > 0)
            {
                // The names are compared upper-cased, so "cost" and "Cost" both match; if
                // strSingle is not exactly one of these thirteen names, e.g. an expression like
                // "max(Cost)", no branch matches and the result stays empty.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                // Values are turned into text with ToString, so numbers and dates come back in the
                // current culture's default format.
                strResult = dt.Rows[0]["Id"].ToString();
                }
                if ("PRODUCTID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                strResult = dt.Rows[0]["ProductId"].ToString();
                }
                if ("PRODUCTNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ProductName"]))
                {
                strResult = dt.Rows[0]["ProductName"].ToString();
                }
                if ("COST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Cost"]))
                {
                strResult = dt.Rows[0]["Cost"].ToString();
                }
                if ("AREA" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Area"]))
                {
                strResult = dt.Rows[0]["Area"].ToString();
                }
                if ("OPERATORNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["OperatorName"]))
                {
                strResult = dt.Rows[0]["OperatorName"].ToString();
                }
                if ("ONLINE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["OnLine"]))
                {
                strResult = dt.Rows[0]["OnLine"].ToString();
                }
                if ("BUYPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                {
                strResult = dt.Rows[0]["BuyPrice"].ToString();
                }
                if ("INTERFACENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["InterfaceName"]))
                {
                strResult = dt.Rows[0]["InterfaceName"].ToString();
                }
                if ("TYPENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["TypeName"]))
                {
                strResult = dt.Rows[0]["TypeName"].ToString();
                }
                if ("DIAMONDDISCOUNTCOST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["DiamondDisCountCost"]))
                {
                strResult = dt.Rows[0]["DiamondDisCountCost"].ToString();
                }
                if ("POPULACEDISCOUNTCOST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PopulaceDisCountCost"]))
                {
                strResult = dt.Rows[0]["PopulaceDisCountCost"].ToString();
                }
                if ("UPDATEDATE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UpdateDate"]))
                {
                strResult = dt.Rows[0]["UpdateDate"].ToString();
                }
            }
            return strResult.ToString();
        }

        /// <summary>
        /// 判断记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            // Stays 0 when the query throws and leaves dt null.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbProduct ");
            // Null or empty filter counts every row; otherwise strFilter is a bare condition, and
            // the method adds "where".
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            { }
            if (dt != null && dt.Rows[0] != null)
            {
                // Count(*) always returns exactly one row, so the first cell of the first row
                // holds the total.
                result = Convert.ToInt32(dt.Rows[0][0]);
            }
            return result;
        }


        /// <summary>
        /// 获得T-SQL语句(ADD)
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbProduct entity)
        {
            // Returns the statement instead of running it, paired with its parameters: Key holds
            // the SQL text and Value holds the DbParameter array.
            System.Collections.DictionaryEntry result = new System.Collections.DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> pList = entity.ChangeProperty;
            DbParameter[] param = null;
            // When ChangeProperty is null the default DictionaryEntry is returned, with both Key
            // and Value null.
            if (pList != null)
            {
               strSQL = SqlBuilder.BuilderSQL(pList, "ADD", "YbProduct", out param);
               // The "--" starts a T-SQL line comment, so the appended GUID does not change what
               // runs, but it makes each Key distinct even when two entities produce the same
               // statement text, as keys in a dictionary must be.
               result.Key = strSQL + "--" + Guid.NewGuid().ToString();
               result.Value=param;
            }
            return result;
        }
        /// <summary>
        /// 获得T-SQL语句(Update)
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbProduct entity)
        {
            System.Collections.DictionaryEntry result = new System.Collections.DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> pList = entity.ChangeProperty;
            DbParameter[] param = null;
            if (pList != null)
            {
                // Same as TAdd but with an update built by SqlBuilder in "EDIT" mode; the GUID
                // suffix again keeps repeated identical updates from sharing a key.
                strSQL = SqlBuilder.BuilderSQL(pList, "EDIT", "YbProduct", out param);
               result.Key = strSQL + "--" + Guid.NewGuid().ToString();
               result.Value=param;
            }
            return result;
        }
        /// <summary>
        /// 获得T-SQL语句(Delete)
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbProduct entity)
        {
            System.Collections.DictionaryEntry result = new System.Collections.DictionaryEntry();
            string strSQL = string.Empty;
            List<SqlMetaData> pList = entity.ChangeProperty;
            DbParameter[] param = null;
            if (pList != null)
            {
                // Same as TAdd but with a delete built in "DEL" mode; Value holds the parameters
                // the statement's placeholders refer to.
                strSQL = SqlBuilder.BuilderSQL(pList, "DEL", "YbProduct", out param);
               result.Key = strSQL + "--" + Guid.NewGuid().ToString();
               result.Value=param;
            }
            return result;
        }
        #endregion

#endregion
}
}
