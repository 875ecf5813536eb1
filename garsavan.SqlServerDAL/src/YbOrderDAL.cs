/*
 * Reads and writes rows of the YbOrder table through the static DbHelper and SqlBuilder helpers,
 * converting between data rows and EntYbOrder objects. Queries either bind the id as a parameter
 * or splice caller-supplied filter, sort and column text straight into the SQL, then copy each
 * non-null column onto a new entity. Writes take the entity's ChangeProperty list and let
 * SqlBuilder turn it into SQL text plus a DbParameter array for an "ADD", "EDIT" or "DEL"
 * operation. They either run it at once or hand it back as a DictionaryEntry for later execution.
 * Methods keep no shared state, so calls need no particular order.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using garsavan.IDAL;
using garsavan.Entity;
using garsavan.Utility;
using System.Data.SqlClient;
using System.Data.Common;

namespace garsavan.SqlServerDAL
{
   /// <summary>
   /// Declares no fields, so an instance carries nothing between calls; each method builds its SQL
   /// afresh and hands it to DbHelper.
   /// </summary>
   public class YbOrderDAL :IYbOrderDAL
    {

       #region 订单 数据库访问
       /// <summary>
       /// 获回DataSet
       /// </summary>
       /// <param name="sql"></param>
       /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {

            // Passes the caller's SQL text to DbHelper unchanged; nothing is added, parameterized
            // or caught here, so any exception from DbHelper reaches the caller.
            return DbHelper.GetDataSet(sql);
        }

        #region page list
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetOrderPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // Numbers every joined row with ROW_NUMBER in the order given by sortExpress, which is
            // spliced in as raw SQL and so must be a valid ORDER BY list such as "A.AddTime desc".
            // The left joins replace status, interface, flag, type and charge-type codes with
            // their names while keeping orders whose codes have no match, whose name columns then
            // come back null. The alias orderId is this row number, not the table's OrderId
            // column.
            string strsql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,A.Id,A.ChargeNum,A.UserName,B.StatusName as[Status],F.InterFaceName as [InterfaceType], 
                     A.Area, A.InterFaceFlag,  G.FlagName as [Flag], 
                     A.ChargeAmount,A.FullCost,A.BuyMoney,A.AddTime,C.TypesName as[Types],D.ChargeTypeName as ChargeType,A.ChargeTime,A.SalePrice,E.OperatorName,E.FlatRoof from 
                     YbOrder as A left join YbStatus as B on A.[Status]=B.[StatusId] 
					left join YbTypes as C on A.[Types]=C.TypesId
					left join ybChargeType as D on A.ChargeType=D.ChargeTypeId left join YbOperator as E on A.OperatorId=E.OperatorId 
                    left join YbInterFace as F on A.InterfaceType=F.InterFaceID 
                    left join YbFlag as G on a.Flag=G.FlagId ";
            // strWhere is appended right after the last join, so it must carry its own where
            // keyword, e.g. "where A.Status=1", and can use the aliases A to G. A null strWhere
            // passes this check, and concatenating null adds nothing.
            if (strWhere != "")
            {

                strsql += strWhere;
            }
            // Keeps the rows numbered startIndex+1 through startIndex+pageSize, so startIndex
            // counts rows already skipped. Example: startIndex 20 and pageSize 10 give orderId >
            // 20 and orderId <= 20+10, that is rows 21 to 30; startIndex 0 gives the first page.
            strsql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // Formatting runs over the whole statement, including sortExpress and strWhere, so any
            // brace in those strings is read as a format item; literal braces there must be
            // doubled or string.Format throws a FormatException.
            strsql = string.Format(strsql, startIndex, pageSize);
            DataSet dt = new DataSet();
            dt = DbHelper.GetDataSet(strsql);

            // Exceptions from DbHelper are not caught here and reach the caller, unlike the
            // single-row reads further down.
            return dt;
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 检查记录是否已经存在 Id
        /// </summary>
        public bool Exists(long id)
        {

            // Counts rows whose id equals the argument; the id travels as the @id parameter, not
            // as SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbOrder");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            
            List<SqlMetaData> parmList = new List<SqlMetaData>()
            {
                new SqlMetaData("@id",System.Data.DbType.String,true)
            };
            // This SqlMetaData overload takes no value, so ColValue is assigned afterwards, before
            // CreateParameter turns the list into DbParameter objects.
            parmList[0].ColValue = id;
            // The result is whatever DbHelper.Exists derives from the count query; no exception
            // handling wraps this call.
            bool rowsExists = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(parmList));

            return rowsExists;

        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbOrder entity)
        {
            // Starts as false and becomes true only when the generated statement runs and returns
            // a result above zero.
            bool isSuccess = false;
            string sql = string.Empty;
            // The cast requires entity to be a BaseEntity at run time, otherwise an
            // InvalidCastException escapes before the try block. ChangeProperty is the metadata
            // list SqlBuilder works from; when it is null the method returns false without
            // touching the database.
            List<SqlMetaData> parmList = ((BaseEntity)entity).ChangeProperty;
            DbParameter[] dps = null;
            if (parmList != null)
            {
                // BuilderSQL returns the statement text and fills dps through its out parameter;
                // both go to ExecuteCommand together. It runs outside the try, so its own
                // exceptions are not turned into false.
                sql = SqlBuilder.BuilderSQL(parmList, "ADD", "YbOrder", out dps);

                // Any exception from execution, for example a key violation or a lost connection,
                // is swallowed and reported as false, so callers cannot tell a rejected insert
                // from a failed connection.
                try
                {
                    int result = DbHelper.ExecuteCommand(sql, dps);
                    // A result above zero counts as success; zero or a negative value is reported
                    // as false.
                    if (result > 0)
                    {
                        isSuccess = true;
                    }
                }
                catch (Exception)
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbOrder entity)
        {
            // Follows the same steps as Add, with SqlBuilder asked for an "EDIT" statement; what
            // that statement contains is decided by SqlBuilder from ChangeProperty.
            bool isSuccess = false;
            string sql = string.Empty;
            List<SqlMetaData> parmList = ((BaseEntity)entity).ChangeProperty;
            DbParameter[] dps = null;
            // A null ChangeProperty skips the database and returns false, as in Add.
            if (parmList != null)
            {
                sql = SqlBuilder.BuilderSQL(parmList, "EDIT", "YbOrder", out dps);

                try
                {
                    // sql is already a string, so ToString returns the same text.
                    int result = DbHelper.ExecuteCommand(sql.ToString(), dps);
                    if (result > 0)
                    {
                        // A result of zero, as when the statement changes no row, is reported as
                        // false just like an exception.
                        isSuccess = true;
                    }
                }
                catch (Exception)
                {
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool Delete(EntYbOrder entity)
        {
            // Same shape as Add and Update with the "DEL" operation; an entity whose
            // ChangeProperty is null deletes nothing and returns false.
            bool isSuccess = false;
            string sql = string.Empty;
            List<SqlMetaData> parmList = ((BaseEntity)entity).ChangeProperty;
            DbParameter[] dps = null;
            if (parmList != null)
            {
                sql = SqlBuilder.BuilderSQL(parmList, "DEL", "YbOrder", out dps);

                try
                {
                    int result = DbHelper.ExecuteCommand(sql.ToString(), dps);
                    if (result > 0)
                    {
                        // True only when the command returns more than zero; deleting something
                        // already gone gives false.
                        isSuccess = true;
                    }
                }
                catch (Exception)
                {
                    // As in Add, execution failures become false rather than exceptions.
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbOrder GetEntity(long id)
        {
            // Loads the row with the given id and copies it column by column onto a new
            // EntYbOrder, returning null when no row comes back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbOrder ");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            List<SqlMetaData> parmList = new List<SqlMetaData>()
            {
                new SqlMetaData("@id",System.Data.DbType.String,true)
            };
            // id is bound as @id, so no SQL text is built from it.
            parmList[0].ColValue = id;
            EntYbOrder model = new EntYbOrder();
            DataTable dt = null;
            // Any query failure is swallowed and leaves dt null, which the check below turns into
            // a null return; callers see the same null for a failed query and for an unknown id.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parmList));
            }
            catch
            { }
            // Only the first row is read; any further rows in the table are ignored.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns are read by name, so this mapping does not depend on the table's column
                // order. Each value is copied only when it is not DBNull; a null column leaves the
                // property at whatever EntYbOrder's constructor set.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    model.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeNum"]))
                {
                    model.ChargeNum = Convert.ToString(dt.Rows[0]["ChargeNum"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OperatorId"]))
                {
                    // Convert.ToInt32 accepts any numeric column type whose value fits in an int,
                    // so smallint or tinyint columns convert as well; a value outside the int
                    // range throws OverflowException, which is not caught.
                    model.OperatorId = Convert.ToInt32(dt.Rows[0]["OperatorId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DisCountCost"]))
                {
                    model.DisCountCost = Convert.ToDouble(dt.Rows[0]["DisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["FullCost"]))
                {
                    model.FullCost = Convert.ToDouble(dt.Rows[0]["FullCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                {
                    model.Area = Convert.ToString(dt.Rows[0]["Area"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                {
                    model.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeTime"]))
                {
                    model.ChargeTime = Convert.ToDateTime(dt.Rows[0]["ChargeTime"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                {
                    model.Status = Convert.ToInt32(dt.Rows[0]["Status"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterFaceFlag"]))
                {
                    model.InterFaceFlag = Convert.ToString(dt.Rows[0]["InterFaceFlag"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Ip"]))
                {
                    model.Ip = Convert.ToString(dt.Rows[0]["Ip"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                {
                    model.OrderId = Convert.ToString(dt.Rows[0]["OrderId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeType"]))
                {
                    model.ChargeType = Convert.ToInt32(dt.Rows[0]["ChargeType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceType"]))
                {
                    model.InterfaceType = Convert.ToInt32(dt.Rows[0]["InterfaceType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeAmount"]))
                {
                    model.ChargeAmount = Convert.ToInt32(dt.Rows[0]["ChargeAmount"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyUserName"]))
                {
                    model.BuyUserName = Convert.ToString(dt.Rows[0]["BuyUserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Sid"]))
                {
                    model.Sid = Convert.ToString(dt.Rows[0]["Sid"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["SalePrice"]))
                {
                    model.SalePrice = Convert.ToDouble(dt.Rows[0]["SalePrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["LogisticeId"]))
                {
                    model.LogisticeId = Convert.ToString(dt.Rows[0]["LogisticeId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Product"]))
                {
                    model.Product = Convert.ToString(dt.Rows[0]["Product"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Types"]))
                {
                    model.Types = Convert.ToInt32(dt.Rows[0]["Types"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Title"]))
                {
                    model.Title = Convert.ToString(dt.Rows[0]["Title"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsDownLoad"]))
                {
                    model.IsDownLoad = Convert.ToInt32(dt.Rows[0]["IsDownLoad"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsDelivery"]))
                {
                    model.IsDelivery = Convert.ToInt32(dt.Rows[0]["IsDelivery"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    model.ProductId = Convert.ToString(dt.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TyporderId"]))
                {
                    model.TyporderId = Convert.ToString(dt.Rows[0]["TyporderId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["RemoteId"]))
                {
                    model.RemoteId = Convert.ToString(dt.Rows[0]["RemoteId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyMoney"]))
                {
                    model.BuyMoney = Convert.ToDouble(dt.Rows[0]["BuyMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    model.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["MsgState"]))
                {
                    model.MsgState = Convert.ToInt32(dt.Rows[0]["MsgState"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["GameServerName"]))
                {
                    model.GameServerName = Convert.ToString(dt.Rows[0]["GameServerName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["GameRegionName"]))
                {
                    model.GameRegionName = Convert.ToString(dt.Rows[0]["GameRegionName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceOrderId"]))
                {
                    model.InterfaceOrderId = Convert.ToString(dt.Rows[0]["InterfaceOrderId"]);
                }
                // The table is disposed once its values are copied; model keeps only the converted
                // values.
                dt.Dispose();
                return model;
            }
            else
            {
                // Reached both when no row matched and when the query failed.
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbOrder> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // Builds "select [top N] * from YbOrder [where ...] [order by ...]" from caller text
            // and turns every returned row into an entity.
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
            {
                // Example: intTop 5 gives "select top 5 * "; 0 or a negative number falls to the
                // branch below and returns all matching rows.
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbOrder ");
            // Unlike GetOrderPaged, this method adds the where keyword itself, so strWhere is only
            // the condition, e.g. "Status=1"; null or empty means no filter.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                // strOrderBy is the bare list after order by, e.g. "AddTime desc"; without it the
                // row order is whatever the server returns.
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbOrder> entityList = new List<EntYbOrder>();
            // The using block releases the reader even if mapping throws; exceptions are not
            // caught here, unlike GetEntity.
            using (DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                      EntYbOrder model = new EntYbOrder();
                      // Columns are read by position 0 to 33, which lines up only because select *
                      // returns YbOrder's columns in table order, Id first and InterfaceOrderId
                      // last; adding or reordering a column in the table shifts every later index.
                      // The positions follow the same order as the names in GetEntity.
                      if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                         // Typed getters such as GetInt64, GetInt32 and GetDouble expect the
                         // column's stored type to match; an int column read with GetInt64, or a
                         // decimal read with GetDouble, throws InvalidCastException instead of
                         // converting as Convert does in GetEntity.
                         model.Id = dr.GetInt64(0);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                         model.UserName = dr.GetString(1);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                         model.ChargeNum = dr.GetString(2);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                         model.OperatorId = dr.GetInt32(3);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                         model.DisCountCost = dr.GetDouble(4);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                         model.FullCost = dr.GetDouble(5);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                         model.Area = dr.GetString(6);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                         model.AddTime = dr.GetDateTime(7);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                         model.ChargeTime = dr.GetDateTime(8);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                         model.Status = dr.GetInt32(9);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                         model.InterFaceFlag = dr.GetString(10);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                         model.Ip = dr.GetString(11);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                         model.OrderId = dr.GetString(12);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(13)))
                    {
                         model.ChargeType = dr.GetInt32(13);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(14)))
                    {
                         model.InterfaceType = dr.GetInt32(14);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(15)))
                    {
                         model.ChargeAmount = dr.GetInt32(15);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(16)))
                    {
                         model.BuyUserName = dr.GetString(16);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(17)))
                    {
                         model.Sid = dr.GetString(17);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(18)))
                    {
                         model.SalePrice = dr.GetDouble(18);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(19)))
                    {
                         model.LogisticeId = dr.GetString(19);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(20)))
                    {
                         model.Product = dr.GetString(20);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(21)))
                    {
                         model.Types = dr.GetInt32(21);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(22)))
                    {
                         model.Title = dr.GetString(22);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(23)))
                    {
                         model.IsDownLoad = dr.GetInt32(23);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(24)))
                    {
                         model.IsDelivery = dr.GetInt32(24);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(25)))
                    {
                         model.ProductId = dr.GetString(25);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(26)))
                    {
                         model.TyporderId = dr.GetString(26);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(27)))
                    {
                         model.RemoteId = dr.GetString(27);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(28)))
                    {
                         model.BuyMoney = dr.GetDouble(28);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(29)))
                    {
                         model.Flag = dr.GetInt32(29);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(30)))
                    {
                         model.MsgState = dr.GetInt32(30);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(31)))
                    {
                         model.GameServerName = dr.GetString(31);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(32)))
                    {
                         model.GameRegionName = dr.GetString(32);
                    }
                      if (!Convert.IsDBNull(dr.GetValue(33)))
                    {
                         model.InterfaceOrderId = dr.GetString(33);
                    }
                      // Each row becomes a separate entity; an empty result gives an empty list,
                      // never null.
                      entityList.Add(model);
                }
                // Close is explicit, but the using block would release the reader anyway.
                dr.Close();
            }
            return entityList;
        }

        /// <summary>
        /// 调用带输出参数的存储过程获得列表
        /// </summary>
        /// <param name="sortField">排序字段 可以是模糊条件</param>
        /// <param name="pagesize">每页的大小</param>
        /// <param name="page">第几页【从1开始】</param>
        /// <param name="total">总的记录数</param>
        /// <param name="orderby">排序方式 0升序/1降序</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public List<EntYbOrder> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Describes a call to the "pagination" stored procedure: table name, column list, sort
            // field, page size, page index, order type and filter, each passed as a parameter; how
            // they are combined is up to the procedure.
            List<SqlMetaData> parmList = new List<SqlMetaData>();

            // This SqlMetaData overload takes the value directly as its second argument, unlike
            // the id lookups above that set ColValue afterwards.
            SqlMetaData sp = new SqlMetaData("@tblname","YbOrder",DbType.String,false);
            parmList.Add(sp);
            // Asking for "*" makes rows come back in YbOrder's column order, which the positional
            // mapping below relies on.
            sp = new SqlMetaData("@strGetFields","*",DbType.String,false);
            parmList.Add(sp);
            sp = new SqlMetaData("@fldName",sortField,DbType.String,false);
            parmList.Add(sp);
            sp = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            parmList.Add(sp);
            sp = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            parmList.Add(sp);
            sp = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            parmList.Add(sp);
            sp = new SqlMetaData("@strWhere",strWhere,DbType.String, false);
            parmList.Add(sp);
            List<EntYbOrder> entityList = new List<EntYbOrder>();
            // CommandType.StoredProcedure makes "pagination" a procedure name rather than SQL
            // text.
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination",CommandType.StoredProcedure, DbHelper.CreateParameter(parmList)))
            {
                // total is set before reading so the out parameter has a value even when the
                // procedure returns no count. After the page rows, NextResult moves to a second
                // result set whose first cell, read with GetInt32 and widened to long, becomes
                // total; that cell must be an int, and with no second set total stays 0.
                total = 0;
                while (dr.Read())
                {
                    EntYbOrder model = new EntYbOrder();
                    // Same positional mapping as GetList, indices 0 to 33; a change to one must be
                    // made to the other.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.Id = dr.GetInt64(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.UserName = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.ChargeNum = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.OperatorId = dr.GetInt32(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.DisCountCost = dr.GetDouble(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.FullCost = dr.GetDouble(5);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                    {
                        model.Area = dr.GetString(6);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                    {
                        model.AddTime = dr.GetDateTime(7);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                    {
                        model.ChargeTime = dr.GetDateTime(8);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                    {
                        model.Status = dr.GetInt32(9);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                    {
                        model.InterFaceFlag = dr.GetString(10);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(11)))
                    {
                        model.Ip = dr.GetString(11);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(12)))
                    {
                        model.OrderId = dr.GetString(12);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(13)))
                    {
                        model.ChargeType = dr.GetInt32(13);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(14)))
                    {
                        model.InterfaceType = dr.GetInt32(14);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(15)))
                    {
                        model.ChargeAmount = dr.GetInt32(15);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(16)))
                    {
                        model.BuyUserName = dr.GetString(16);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(17)))
                    {
                        model.Sid = dr.GetString(17);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(18)))
                    {
                        model.SalePrice = dr.GetDouble(18);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(19)))
                    {
                        model.LogisticeId = dr.GetString(19);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(20)))
                    {
                        model.Product = dr.GetString(20);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(21)))
                    {
                        model.Types = dr.GetInt32(21);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(22)))
                    {
                        model.Title = dr.GetString(22);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(23)))
                    {
                        model.IsDownLoad = dr.GetInt32(23);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(24)))
                    {
                        model.IsDelivery = dr.GetInt32(24);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(25)))
                    {
                        model.ProductId = dr.GetString(25);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(26)))
                    {
                        model.TyporderId = dr.GetString(26);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(27)))
                    {
                        model.RemoteId = dr.GetString(27);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(28)))
                    {
                        model.BuyMoney = dr.GetDouble(28);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(29)))
                    {
                        model.Flag = dr.GetInt32(29);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(30)))
                    {
                        model.MsgState = dr.GetInt32(30);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(31)))
                    {
                        model.GameServerName = dr.GetString(31);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(32)))
                    {
                        model.GameRegionName = dr.GetString(32);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(33)))
                    {
                        model.InterfaceOrderId = dr.GetString(33);
                    }
                    // Page rows are collected until the first result set is exhausted; the count
                    // is read only afterwards because a data reader moves forward only.
                    entityList.Add(model);
                }
                //获取总的记录数
                if (dr.NextResult() && dr.Read())
                    total = dr.GetInt32(0);
                
                
                dr.Close();
            }
            // An empty page gives an empty list, while total still comes from the second result
            // set if one is returned.
            return entityList;
        }
        #endregion

        #region  扩展方法
        /// <summary>
        /// 根据过滤条件获得数据实体
        /// </summary>
        /// <returns></returns>
        public EntYbOrder GetEntityByFilter(string strFilter)
        {
            // Returns the first row matching a caller-written condition, mapped by name like
            // GetEntity. Without an order by, which row top 1 picks among several matches is up to
            // the server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbOrder ");
            strSql.Append(" where ");
            // strFilter is inserted as is after where, so it must be a complete condition such as
            // "OrderId='123'"; formatting with "{0}" only copies it.
            strSql.Append(string.Format("{0}", strFilter));
            EntYbOrder model = new EntYbOrder();
            DataTable dt = null;
            // Failures are swallowed and leave dt null.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            { }
            // A failed query returns null here and an empty result returns null in the else
            // branch, so the caller sees one outcome for both.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                // Name-based mapping identical to GetEntity; a column added to the entity must be
                // added in both places.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                    model.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    model.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeNum"]))
                {
                    model.ChargeNum = Convert.ToString(dt.Rows[0]["ChargeNum"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OperatorId"]))
                {
                    model.OperatorId = Convert.ToInt32(dt.Rows[0]["OperatorId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["DisCountCost"]))
                {
                    model.DisCountCost = Convert.ToDouble(dt.Rows[0]["DisCountCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["FullCost"]))
                {
                    model.FullCost = Convert.ToDouble(dt.Rows[0]["FullCost"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                {
                    model.Area = Convert.ToString(dt.Rows[0]["Area"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                {
                    model.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeTime"]))
                {
                    model.ChargeTime = Convert.ToDateTime(dt.Rows[0]["ChargeTime"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                {
                    model.Status = Convert.ToInt32(dt.Rows[0]["Status"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterFaceFlag"]))
                {
                    model.InterFaceFlag = Convert.ToString(dt.Rows[0]["InterFaceFlag"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Ip"]))
                {
                    model.Ip = Convert.ToString(dt.Rows[0]["Ip"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                {
                    model.OrderId = Convert.ToString(dt.Rows[0]["OrderId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeType"]))
                {
                    model.ChargeType = Convert.ToInt32(dt.Rows[0]["ChargeType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceType"]))
                {
                    model.InterfaceType = Convert.ToInt32(dt.Rows[0]["InterfaceType"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ChargeAmount"]))
                {
                    model.ChargeAmount = Convert.ToInt32(dt.Rows[0]["ChargeAmount"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyUserName"]))
                {
                    model.BuyUserName = Convert.ToString(dt.Rows[0]["BuyUserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Sid"]))
                {
                    model.Sid = Convert.ToString(dt.Rows[0]["Sid"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["SalePrice"]))
                {
                    model.SalePrice = Convert.ToDouble(dt.Rows[0]["SalePrice"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["LogisticeId"]))
                {
                    model.LogisticeId = Convert.ToString(dt.Rows[0]["LogisticeId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Product"]))
                {
                    model.Product = Convert.ToString(dt.Rows[0]["Product"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Types"]))
                {
                    model.Types = Convert.ToInt32(dt.Rows[0]["Types"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Title"]))
                {
                    model.Title = Convert.ToString(dt.Rows[0]["Title"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsDownLoad"]))
                {
                    model.IsDownLoad = Convert.ToInt32(dt.Rows[0]["IsDownLoad"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["IsDelivery"]))
                {
                    model.IsDelivery = Convert.ToInt32(dt.Rows[0]["IsDelivery"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                {
                    model.ProductId = Convert.ToString(dt.Rows[0]["ProductId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["TyporderId"]))
                {
                    model.TyporderId = Convert.ToString(dt.Rows[0]["TyporderId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["RemoteId"]))
                {
                    model.RemoteId = Convert.ToString(dt.Rows[0]["RemoteId"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["BuyMoney"]))
                {
                    model.BuyMoney = Convert.ToDouble(dt.Rows[0]["BuyMoney"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                {
                    model.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["MsgState"]))
                {
                    model.MsgState = Convert.ToInt32(dt.Rows[0]["MsgState"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["GameServerName"]))
                {
                    model.GameServerName = Convert.ToString(dt.Rows[0]["GameServerName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["GameRegionName"]))
                {
                    model.GameRegionName = Convert.ToString(dt.Rows[0]["GameRegionName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["InterfaceOrderId"]))
                {
                    model.InterfaceOrderId = Convert.ToString(dt.Rows[0]["InterfaceOrderId"]);
                }
                // Only the first row is used, and at most one exists because of top 1.
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取某个字段
        /// </summary>
        /// <param name="strSingle">字段名称</param>
        /// <param name="strFilter">过滤条件</param>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // Reads one named column from the first matching row and returns it as text; an empty
            // string means no row, a null value, a failed query or a column name not listed below.
            string result = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the select list verbatim, e.g. "ChargeNum" gives "select top 1
            // ChargeNum from YbOrder".
            strSql.Append(string.Format("select top 1 {0} from YbOrder", strSingle));
            // Only an exact empty string skips the where clause; otherwise strFilter must be a
            // full condition without the where keyword.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            // Query errors, such as an unknown column name, are swallowed and lead to an empty
            // result.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            { }
            if (dt != null && dt.Rows.Count > 0)
            {
                // strSingle is compared upper-cased against each known column, so "username" and
                // "UserName" both reach the UserName branch. The if blocks are independent, but at
                // most one matches since the names differ; anything else, such as an expression or
                // alias, leaves result empty even though the query ran.
                if ("ID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    {
                        // ToString on the boxed value gives its plain text, e.g. an Id of 42
                        // becomes "42".
                        result = dt.Rows[0]["Id"].ToString();
                    }
                }
                if ("USERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    {
                        result = dt.Rows[0]["UserName"].ToString();
                    }
                }
                if ("CHARGENUM" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeNum"]))
                    {
                        result = dt.Rows[0]["ChargeNum"].ToString();
                    }
                }
                if ("OPERATORID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["OperatorId"]))
                    {
                        result = dt.Rows[0]["OperatorId"].ToString();
                    }
                }
                if ("DISCOUNTCOST" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["DisCountCost"]))
                    {
                        result = dt.Rows[0]["DisCountCost"].ToString();
                    }
                }
                if ("FULLCOST" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["FullCost"]))
                    {
                        result = dt.Rows[0]["FullCost"].ToString();
                    }
                }
                if ("AREA" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                    {
                        result = dt.Rows[0]["Area"].ToString();
                    }
                }
                if ("ADDTIME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    {
                        // Dates become text in the current thread culture, so the format of
                        // AddTime and ChargeTime depends on the culture the code runs under;
                        // anything parsing this string must use the same culture.
                        result = dt.Rows[0]["AddTime"].ToString();
                    }
                }
                if ("CHARGETIME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeTime"]))
                    {
                        result = dt.Rows[0]["ChargeTime"].ToString();
                    }
                }
                if ("STATUS" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                    {
                        result = dt.Rows[0]["Status"].ToString();
                    }
                }
                if ("INTERFACEFLAG" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["InterFaceFlag"]))
                    {
                        result = dt.Rows[0]["InterFaceFlag"].ToString();
                    }
                }
                if ("IP" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Ip"]))
                    {
                        result = dt.Rows[0]["Ip"].ToString();
                    }
                }
                if ("ORDERID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["OrderId"]))
                    {
                        result = dt.Rows[0]["OrderId"].ToString();
                    }
                }
                if ("CHARGETYPE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeType"]))
                    {
                        result = dt.Rows[0]["ChargeType"].ToString();
                    }
                }
                if ("INTERFACETYPE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["InterfaceType"]))
                    {
                        result = dt.Rows[0]["InterfaceType"].ToString();
                    }
                }
                if ("CHARGEAMOUNT" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["ChargeAmount"]))
                    {
                        result = dt.Rows[0]["ChargeAmount"].ToString();
                    }
                }
                if ("BUYUSERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["BuyUserName"]))
                    {
                        result = dt.Rows[0]["BuyUserName"].ToString();
                    }
                }
                if ("SID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Sid"]))
                    {
                        result = dt.Rows[0]["Sid"].ToString();
                    }
                }
                if ("SALEPRICE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["SalePrice"]))
                    {
                        // Double values are also formatted with the current culture, so the
                        // decimal separator may be a comma under some cultures.
                        result = dt.Rows[0]["SalePrice"].ToString();
                    }
                }
                if ("LOGISTICEID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["LogisticeId"]))
                    {
                        result = dt.Rows[0]["LogisticeId"].ToString();
                    }
                }
                if ("PRODUCT" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Product"]))
                    {
                        result = dt.Rows[0]["Product"].ToString();
                    }
                }
                if ("TYPES" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Types"]))
                    {
                        result = dt.Rows[0]["Types"].ToString();
                    }
                }
                if ("TITLE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Title"]))
                    {
                        result = dt.Rows[0]["Title"].ToString();
                    }
                }
                if ("ISDOWNLOAD" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["IsDownLoad"]))
                    {
                        result = dt.Rows[0]["IsDownLoad"].ToString();
                    }
                }
                if ("ISDELIVERY" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["IsDelivery"]))
                    {
                        result = dt.Rows[0]["IsDelivery"].ToString();
                    }
                }
                if ("PRODUCTID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["ProductId"]))
                    {
                        result = dt.Rows[0]["ProductId"].ToString();
                    }
                }
                if ("TYPORDERID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["TyporderId"]))
                    {
                        result = dt.Rows[0]["TyporderId"].ToString();
                    }
                }
                if ("REMOTEID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["RemoteId"]))
                    {
                        result = dt.Rows[0]["RemoteId"].ToString();
                    }
                }
                if ("BUYMONEY" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["BuyMoney"]))
                    {
                        result = dt.Rows[0]["BuyMoney"].ToString();
                    }
                }
                if ("FLAG" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    {
                        result = dt.Rows[0]["Flag"].ToString();
                    }
                }
                if ("MSGSTATE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["MsgState"]))
                    {
                        result = dt.Rows[0]["MsgState"].ToString();
                    }
                }
                if ("GAMESERVERNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["GameServerName"]))
                    {
                        result = dt.Rows[0]["GameServerName"].ToString();
                    }
                }
                if ("GAMEREGIONNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["GameRegionName"]))
                    {
                        result = dt.Rows[0]["GameRegionName"].ToString();
                    }
                }
                if ("INTERFACEORDERID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(dt.Rows[0]["InterfaceOrderId"]))
                    {
                        result = dt.Rows[0]["InterfaceOrderId"].ToString();
                    }
                }
            }
            // result is already a string; ToString returns it unchanged.
            return result.ToString();
        }

        /// <summary>
        /// 查询符合条件的记录总数
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            // Counts YbOrder rows, optionally limited by a condition given without the where
            // keyword; returns 0 on failure as well as when nothing matches.
            int totalCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbOrder ");
            // Null and empty both mean every row is counted.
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
            catch
            { }
            // An aggregate count without group by always yields exactly one row, so Rows[0] exists
            // whenever the query succeeded; a failed query leaves dt null and totalCount at 0.
            if (dt != null && dt.Rows[0] != null)
            {
                // Count(*) produces an int, so converting it with Convert.ToInt32 keeps the value.
                totalCount = Convert.ToInt32(dt.Rows[0][0]);
            }
            return totalCount;
        }
        #endregion

        #region 添加事物敏感处理
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TAdd(EntYbOrder entity)
        {

            // Prepares, without executing, the same insert that Add would run, so a caller can
            // batch it with other statements and run them together.
            DictionaryEntry transactOpt;
            //构建 事物处理集合
            /*
             * key 是事物要执行的sql
             * Value 是执行sql的参数
             * 
             * */
            transactOpt = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> parmList = ((BaseEntity)entity).ChangeProperty;
            DbParameter[] dps = null;
            // With a null ChangeProperty the entry is returned untouched, so both Key and Value
            // are null and callers must skip it.
            if (parmList != null)
            {
                sql = SqlBuilder.BuilderSQL(parmList, "ADD", "YbOrder", out dps);
                // The text after "--" is a SQL line comment the server ignores, while the fresh
                // Guid makes each Key distinct, so two identical statements can sit side by side
                // in a keyed collection. The form is the statement, then "--", then a 36-character
                // hyphenated Guid.
                transactOpt.Key = sql + "--" + Guid.NewGuid().ToString();
                // dps is the parameter array produced for exactly this text; the two must stay
                // together.
                transactOpt.Value = dps;
            }
            // No database work happens here; errors surface only when the caller runs the entry.
            return transactOpt;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public System.Collections.DictionaryEntry TUpdate(EntYbOrder entity)
        {
            // Deferred counterpart of Update: the same "EDIT" statement from SqlBuilder, packed
            // like TAdd.
            DictionaryEntry transactOpt;
            //构建 事物处理集合
            /*
             * key 是事物要执行的sql
             * Value 是执行sql的参数
             * 
             * */
            transactOpt = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> parmList = ((BaseEntity)entity).ChangeProperty;
            DbParameter[] dps = null;
            // A null ChangeProperty returns an empty entry with null Key and Value.
            if (parmList != null)
            {
                sql = SqlBuilder.BuilderSQL(parmList, "EDIT", "YbOrder", out dps);
                // The Guid suffix keeps keys unique even when the same update is prepared twice,
                // e.g. for two entities with identical changes.
                transactOpt.Key = sql + "--" + Guid.NewGuid().ToString();
                transactOpt.Value = dps;
            }

            return transactOpt;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public System.Collections.DictionaryEntry TDelete(EntYbOrder entity)
        {
            // Deferred counterpart of Delete, built with the "DEL" operation and packed the same
            // way.
            DictionaryEntry transactOpt;
            //构建 事物处理集合
            /*
             * key 是事物要执行的sql
             * Value 是执行sql的参数
             * 
             * */
            transactOpt = new DictionaryEntry();
            string sql = string.Empty;
            List<SqlMetaData> parmList = ((BaseEntity)entity).ChangeProperty;
            DbParameter[] dps = null;
            if (parmList != null)
            {
                sql = SqlBuilder.BuilderSQL(parmList, "DEL", "YbOrder", out dps);
                // As in TAdd, the commented Guid only makes the key unique and does not change
                // what the server runs.
                transactOpt.Key = sql + "--" + Guid.NewGuid().ToString();
                transactOpt.Value = dps;
            }

            // The entry is only returned; executing it, and handling its failure, is left to the
            // caller.
            return transactOpt;
        }
        #endregion
        #endregion
    }
}
