/*
 * Stores, updates, deletes and reads AutoOrder records in an Access database through
 * DBHelperAccess, mapping between the table and EntAutoOrder. Writes bind entity properties to
 * OleDb parameters, and reads turn each returned DataRow into an entity through LoadDataRow. TAdd
 * only prepares an insert, pairing the SQL with its parameters without running it, while
 * AddAutoOrder runs the same insert at once. Failures are handled two ways: AddAutoOrder and the
 * reads swallow exceptions and return 0 or null, while the deletes and the update let them reach
 * the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;
using System.Data.OleDb;

namespace garsavan.AccessDAL
{
    /// <summary>
    /// 自动下单——服务端处理逻辑
    /// </summary>
    public static class AutoOrderService
    {
        /// <summary>
        /// 下单功能（DictionaryEntry添加单行）
        /// </summary>
        public static DictionaryEntry TAdd(EntAutoOrder entity)
        {
            // Key and Value stay null unless every step below succeeds, so a failed build returns
            // an entry whose Key and Value are both null.
            DictionaryEntry hash = new DictionaryEntry();
            string strSql = @"INSERT into  AutoOrder (OrderId,Title, BuyName, ConfirmUrl,WuLiuUrl,CreateDate)VALUES (@OrderId,@Title, @BuyName, @ConfirmUrl,@WuLiuUrl,@CreateDate)";

            OleDbParameter[] par;
            try
            {
                // OleDb binds these values by position, not by name, so this array order must
                // match the placeholder order in strSql.
                par = new OleDbParameter[]{
                    new OleDbParameter("@OrderId",OleDbType.VarChar),
					new OleDbParameter("@Title",OleDbType.VarChar),
					new OleDbParameter("@BuyName",OleDbType.VarChar),
					new OleDbParameter("@ConfirmUrl",OleDbType.VarChar),
					new OleDbParameter("@WuLiuUrl",OleDbType.VarChar),
					new OleDbParameter("@CreateDate",OleDbType.Date)};

                par[0].Value = entity.OrderId;
                par[1].Value = entity.Title;
                par[2].Value = entity.BuyName;
                par[3].Value = entity.ConfirmUrl;
                par[4].Value = entity.WuLiuUrl;
                par[5].Value = entity.CreateDate;

                // Every call produces the same SQL text, so a fresh GUID is appended after "--" to
                // make sure two entries built here never have equal keys.
                hash.Key = (strSql + "--" + Guid.NewGuid().ToString());
                hash.Value = par;
            }
            catch (Exception)
            {
                return hash;
            }
            return hash;
        }

		/// <summary>
        /// 添加新下单记录
        /// </summary>
        /// <param name="autoOrder"></param>
        /// <returns>受影响的行数</returns>
        public static int AddAutoOrder(EntAutoOrder autoOrder)
        {
            // This is the same statement TAdd prepares, but here it is executed immediately.
            string strSql =
                @"INSERT into  AutoOrder (OrderId,Title, BuyName, ConfirmUrl,WuLiuUrl,CreateDate)VALUES (@OrderId,@Title, @BuyName, @ConfirmUrl,@WuLiuUrl,@CreateDate)";

            OleDbParameter[] parms;
            int rowsAffected;
            try
            {
                parms = new OleDbParameter[]{
                    new OleDbParameter("@OrderId",OleDbType.VarChar),
					new OleDbParameter("@Title",OleDbType.VarChar),
					new OleDbParameter("@BuyName",OleDbType.VarChar),
					new OleDbParameter("@ConfirmUrl",OleDbType.VarChar),
					new OleDbParameter("@WuLiuUrl",OleDbType.VarChar),
					new OleDbParameter("@CreateDate",OleDbType.Date)};

                parms[0].Value = autoOrder.OrderId;
                parms[1].Value = autoOrder.Title;
                parms[2].Value = autoOrder.BuyName;
                parms[3].Value = autoOrder.ConfirmUrl;
                parms[4].Value = autoOrder.WuLiuUrl;
                parms[5].Value = autoOrder.CreateDate;

                // Any exception, including one from reading a null autoOrder, is swallowed and
                // reported as 0 rows affected, so 0 means either nothing was inserted or the
                // insert failed.
                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return 0;
            }
            return rowsAffected;
        }

        /// <summary>
        /// 删除下单记录
        /// </summary>
        public static void DeleteAutoOrder(EntAutoOrder autoOrder)
        {
            // Deletes by OrderId alone; the other properties of autoOrder are ignored.
            DeleteAutoOrderByOrderId(autoOrder.OrderId);
        }

        /// <summary>
        /// 删除所有自动下单记录
        /// </summary>
        public static void DeleteAllAutoOrder()
        {
            // Removes every row of AutoOrder with no condition.
            string strSql =
                @"DELETE from AutoOrder";

            try
            {
                DBHelperAccess.ExecuteCommand(strSql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 删除自动下单的记录
        /// </summary>
        /// <param name="orderId">订单Id</param>
        public static void DeleteAutoOrderByOrderId(string orderId)
        {
            // Deletes every row whose OrderId matches, so all duplicates of one id are removed at
            // once.
            string strSql =
                @"DELETE from AutoOrder WHERE OrderId = @OrderId";

            try
            {
                OleDbParameter[] parms = new OleDbParameter[]{
                    DBHelperAccess.CreateParameter("@OrderId", orderId)};
                DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 不是实体类的Id属性
        /// </summary>
        /// <param name="autoOrder"></param>
        public static void ModifyAutoOrder(EntAutoOrder autoOrder)
        {
            // OrderId selects the row in the WHERE clause and is not itself changed; the other
            // five columns are overwritten from the entity.
            string strSql =
                @"UPDATE AutoOrder SET " +
                @"Title = @Title, " +
@"BuyName = @BuyName, " +
@"ConfirmUrl = @ConfirmUrl, " +
@"WuLiuUrl= @WuLiuUrl, CreateDate=@CreateDate " +
@"WHERE OrderId = @OrderId";
            try
            {
                // The OrderId parameter comes last because OleDb binds by position and its
                // placeholder is the last one, in the WHERE clause.
                OleDbParameter[] parms = new OleDbParameter[]{
                    new OleDbParameter("@Title",OleDbType.VarChar),
					new OleDbParameter("@BuyName",OleDbType.VarChar),
					new OleDbParameter("@ConfirmUrl",OleDbType.VarChar),
                    new OleDbParameter("@WuLiuUrl",OleDbType.VarChar),
                    new OleDbParameter("@CreateDate",OleDbType.Date),
					new OleDbParameter("@OrderId",OleDbType.VarChar)};
                parms[0].Value = autoOrder.Title;
                parms[1].Value = autoOrder.BuyName;
                parms[2].Value = autoOrder.ConfirmUrl;
                parms[3].Value = autoOrder.WuLiuUrl;
                parms[4].Value = autoOrder.CreateDate;
                parms[5].Value = autoOrder.OrderId;
                DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 查询出全部记录
        /// </summary>
        /// <returns></returns>
        public static IList<EntAutoOrder> GetAllAutoOrders()
        {
            string strSql = @"SELECT * FROM AutoOrder";
            return GetAutoOrdersBySql(strSql);
        }



        /// <summary>
        /// 根据OrderId参数值获得相应的实体
        /// </summary>
        public static EntAutoOrder GetAutoOrderByOrderId(string orderId)
        {
            string strSql = @"SELECT * FROM AutoOrder WHERE OrderId = @OrderId";

            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
					new OleDbParameter("@OrderId",OleDbType.VarChar)
				};
                parms[0].Value = orderId;

                // Only the first matching row is used. Null is returned both when no row matches
                // and when any exception occurs, so a caller cannot tell the two apart.
                System.Data.DataTable dt = DBHelperAccess.GetReader(strSql, parms);
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                System.Data.DataRow row = dt.Rows[0];

                EntAutoOrder model = new EntAutoOrder();
                model.LoadDataRow(row);
                return model;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 查SQL语句
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        private static IList<EntAutoOrder> GetAutoOrdersBySql(string safeSql)
        {
            List<EntAutoOrder> modelList = new List<EntAutoOrder>();
            try
            {
                System.Data.DataTable dataTable = DBHelperAccess.GetDataSet(safeSql);
                // A null table from GetDataSet is passed on as null, while an empty table gives an
                // empty list; an exception during loading or mapping also gives null.
                if (dataTable == null)
                {
                    return null;
                }
                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    EntAutoOrder model = new EntAutoOrder();
                    model.LoadDataRow(row);

                    modelList.Add(model);
                }
                return modelList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据参数查询“实体列表”
        /// 例子：SELECT * FROM EqUnit WHERE TradeUnitid = @TradeUnitid
        /// 注意：查询出的结果必须和这个实体的结构相同
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="values">参数组</param>
        /// <returns></returns>
        private static IList<EntAutoOrder> GetAutoOrdersBySql(string sql, params OleDbParameter[] values)
        {
            // Uses the same mapping as the other overload, but passes the caller's parameters
            // through to GetDataSet.
            List<EntAutoOrder> modelList = new List<EntAutoOrder>();
            try
            {
                System.Data.DataTable dataTable = DBHelperAccess.GetDataSet(sql, values);
                if (dataTable == null)
                {
                    return null;
                }
                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    EntAutoOrder model = new EntAutoOrder();
                    model.LoadDataRow(row);

                    modelList.Add(model);
                }
                return modelList;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
