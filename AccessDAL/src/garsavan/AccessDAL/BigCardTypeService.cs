/*
 * Reads and writes rows of the BigCardType table through DBHelperAccess, turning each returned
 * DataRow into an EntBigCardType via LoadDataRow. Each method fills OleDb parameters for fixed
 * SQL; OleDb binds parameters by position, not name, so each array follows its SQL's placeholder
 * order. No exception reaches callers: lookups return null on a null table or any error, and
 * writes return 0. So a null list means failure, while an empty list means no matching rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using garsavan.Entity;
using garsavan.Utility;
using System.Data;
using System.Data.OleDb;

namespace garsavan.AccessDAL
{
    public static class BigCardTypeService
    {
        /// <summary>
        /// Substring search where a row must match both patterns. For example, CardId "12" becomes
        /// "%12%" and matches "A120". A null or empty field becomes "%%", which matches every
        /// non-null value, so a blank field filters only on the other one. A null bigCard throws
        /// inside the try and comes back as null.
        /// </summary>
        public static List<EntBigCardType> Search(EntBigCardType bigCard)
        {
            string safeSql =
        "SELECT * FROM BigCardType where CardId like @CardId and CardName like @CardName";

            List<EntBigCardType> list = new List<EntBigCardType>();//以集合的形式返回数据

            try
            {
                OleDbParameter[] parameters = {
										  new OleDbParameter("@CardId", OleDbType.VarChar),
										  new OleDbParameter("@CardName",OleDbType.VarChar),
										 
									  };
                parameters[0].Value = "%" + bigCard.CardId + "%";
                parameters[1].Value = "%" + bigCard.CardName + "%";

                DataTable dt = DBHelperAccess.GetDataSet(safeSql, parameters);
                if (dt == null)
                {
                    return null;
                }
                foreach (DataRow row in dt.Rows)
                {
                    EntBigCardType mt = new EntBigCardType();
                    mt.LoadDataRow(row);
                    list.Add(mt);
                }
                return list;
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// 增加一个卡类型
        /// </summary>
        /// <param name="bigCardType"></param>
        /// <returns></returns>
        public static int AddBigCardType(EntBigCardType bigCardType)
        {
            // The result stays 0 when ExecuteCommand throws, because the assignment never
            // completes. Both catch blocks rely on that to report failure.
            int result = 0;
            string safeSql = "INSERT into BigCardType (CardId,CardName) VALUES (@CardId,@CardName)";
            try
            {
                OleDbParameter[] parameters = {
                    	  new OleDbParameter("@CardId", OleDbType.VarChar),  
				        new OleDbParameter("@CardName", OleDbType.VarChar),                      
									  };

                // Nothing here checks for an existing CardId. If the database rejects the row, for
                // example on a duplicate key, the exception is swallowed and 0 is returned.
                parameters[0].Value = bigCardType.CardId;
                parameters[1].Value = bigCardType.CardName;

                result = DBHelperAccess.ExecuteCommand(safeSql, parameters);
            }
            catch (OleDbException)
            {
                return result;
            }
            catch (Exception)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// 删除卡类型
        /// </summary>
        /// <param name="bigCardType">BigCardType</param>
        public static void DeleteBigCardType(EntBigCardType bigCardType)
        {
            // The value returned by DeleteBigCardTypeByCardId is discarded, so this caller cannot
            // tell a successful delete from a failed one.
            DeleteBigCardTypeByCardId(bigCardType.CardId);
        }

        /// <summary>
        /// 按照卡类型编号删除卡类型
        /// </summary>
        public static int DeleteBigCardTypeByCardId(string cardId)
        {
            int result = 0;
            // This is an exact match on CardId, unlike the LIKE patterns in Search. An id that is
            // not present deletes nothing.
            string safeSql = "DELETE from BigCardType WHERE CardId = @CardId";
            try
            {
                OleDbParameter[] parameters = { new OleDbParameter("@CardId", OleDbType.VarChar), };
                parameters[0].Value = cardId;

                result = DBHelperAccess.ExecuteCommand(safeSql, parameters);
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }

        //修改卡类型表
        public static int ModifyBigCardType(EntBigCardType bigCardType)
        {
            int result = 0;
            string safeSql = "UPDATE BigCardType SET CardName = @CardName WHERE CardId = @CardId";
            try
            {
                // CardName comes before CardId because that is the placeholder order in the
                // UPDATE. Swapping the entries would write the id into CardName and match on the
                // name.
                OleDbParameter[] parameters = {

					       new OleDbParameter("@CardName", OleDbType.VarChar),  
					       new OleDbParameter("@CardId", OleDbType.VarChar), 						 
									  };


                parameters[0].Value = bigCardType.CardName;
                parameters[1].Value = bigCardType.CardId;


                result = DBHelperAccess.ExecuteCommand(safeSql, parameters);
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// 获取所有的卡类型信息
        /// </summary>

        public static IList<EntBigCardType> GetAllBigCardTypes()
        {
            string safeSql = "SELECT * FROM BigCardType";
            return GetBigCardTypesBySql(safeSql);
        }
        
        /// <summary>
        /// Looks up one card type by exact CardId. If several rows share the id, only the first is
        /// loaded. No row, a null table or any exception all give null.
        /// </summary>
        public static EntBigCardType GetBigCardTypeByCardId(string cardId)
        {
            string safeSql = "SELECT * FROM BigCardType WHERE CardId = @CardId";
            EntBigCardType bigCardType = null;
            try
            {
                OleDbParameter[] parameters = { DBHelperAccess.CreateParameter("@CardId", OleDbType.VarChar), };
                parameters[0].Value = cardId;

                DataTable dataTable = DBHelperAccess.GetReader(safeSql, parameters);
                if (dataTable == null) {
                    return null;
                }
                //如果没有找到记录，返回null
                if (dataTable.Rows.Count == 0)
                {
                    return null;
                }

                DataRow row = dataTable.Rows[0];

                bigCardType = new EntBigCardType();

                bigCardType.LoadDataRow(row);

                return bigCardType;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 执行指定的SQL，返回卡类型信息的集合
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        private static IList<EntBigCardType> GetBigCardTypesBySql(string safeSql)
        {
            // Runs the given SQL text unchanged with no bound parameters, loading rows as Search
            // does. Within this class, only GetAllBigCardTypes calls it.
            List<EntBigCardType> list = new List<EntBigCardType>();//以集合的形式返回数据

            try
            {


                DataTable dt = DBHelperAccess.GetDataSet(safeSql);

                if (dt == null)
                {
                    return null;
                }
                foreach (DataRow row in dt.Rows)
                {
                    EntBigCardType mt = new EntBigCardType();
                    mt.LoadDataRow(row);
                    list.Add(mt);
                }

                return list;
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// 执行指定的SQL，返回卡类型信息的集合
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private static IList<EntBigCardType> GetBigCardTypesBySql(string sql, params OleDbParameter[] values)
        {
            // This is the parameterized form of the overload above. The values go to GetDataSet in
            // the positional order the SQL expects, and the null-versus-empty-list rule is the
            // same.
            List<EntBigCardType> list = new List<EntBigCardType>();//以集合的形式返回数据

            try
            {
                DataTable dt = DBHelperAccess.GetDataSet(sql, values);

                if (dt == null)
                {
                    return null;
                }
                foreach (DataRow row in dt.Rows)
                {
                    EntBigCardType mt = new EntBigCardType();
                    mt.LoadDataRow(row);
                    list.Add(mt);
                }

                return list;
            }
            catch (Exception)
            {

                return null;
            }
        }


    }
}
