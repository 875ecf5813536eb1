/*
 * Manages card-type records in the SmallCardType table, mapping rows to EntSmallCardType and
 * treating Id as the key. Besides add, update, delete and lookup, it offers a lookup of one column
 * by a chosen column and a substring search over three fields. Unlike the other services, list
 * reads here return null rather than an empty list when no rows are found. Database failures are
 * swallowed and come back as 0, null or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;
using System.Data.OleDb;
using System.Data;

namespace garsavan.AccessDAL
{
    /// <summary>
    /// 卡类型-服务端处理逻辑
    /// </summary>
    public static class SmallCardTypeService
    {
        /// <summary>
        /// 根据参数获取字段值
        /// </summary>
        /// <returns></returns>
        public static string GetCardName(string fieldName, string whereName, string whereValue)
        {
            // Column names cannot be bound as parameters, so both names are inserted into the text
            // at {0} and {1} after QuoteIdentifier checks them, while the compared value goes
            // through a parameter. For fieldName "CardName" and whereName "Id", the query becomes
            // select top 1 [CardName] from SmallCardType WHERE [Id]=@WhereValue.
            string cardName = "";
            string sql = @"select top 1 {0} from SmallCardType WHERE {1}=@WhereValue";
            try
            {
                sql = string.Format(sql, QuoteIdentifier(fieldName), QuoteIdentifier(whereName));
                OleDbParameter[] parms = new OleDbParameter[] {
                    new OleDbParameter("@WhereValue", OleDbType.VarChar)
                };
                // A null whereValue is sent as an empty string rather than as a null parameter.
                parms[0].Value = whereValue ?? "";
                object val = DBHelperAccess.GetScalar(sql, parms);
                // A null scalar, meaning no row was found, becomes an empty string.
                if (val == null)
                {
                    cardName = "";
                }
                else
                {
                    cardName = val.ToString();
                }
            }
            catch (Exception)
            {
                // Any failure returns an empty string, the same result as no match; this includes
                // a column name rejected by QuoteIdentifier, whose ArgumentException is caught
                // here.
                return cardName;
            }
            return cardName;
        }

        /// <summary>
        /// 将字段名用方括号括起作为标识符
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Null, empty or bracket-containing names are refused, since a ']' inside the name
            // would end the bracketed identifier early. "Card Name" is accepted and becomes "[Card
            // Name]".
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(new char[] { '[', ']' }) >= 0)
            {
                throw new ArgumentException("Invalid column name.", "name");
            }
            return "[" + name + "]";
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="smallCard"></param>
        /// <returns></returns>
        public static List<EntSmallCardType> Search(EntSmallCardType smallCard)
        {
            // Each field is compared with LIKE against its value wrapped in %, so a filter matches
            // anywhere inside the field.
            string strSql = @"SELECT * FROM SmallCardType WHERE Id like @Id and CardName like @CardName and CardId like @CardId";
            List<EntSmallCardType> modelList = new List<EntSmallCardType>();
            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
					new OleDbParameter("@Id",OleDbType.VarChar), 
                    new OleDbParameter("@CardName",OleDbType.VarChar), 
                    new OleDbParameter("@CardId",OleDbType.VarChar)
				    
				};
                // For example, CardName "gold" becomes "%gold%". A null or empty property gives
                // "%%", which leaves that field unfiltered for any non-null value.
                parms[0].Value = "%" + smallCard.Id + "%";
                parms[1].Value = "%" + smallCard.CardName + "%";
                parms[2].Value = "%" + smallCard.CardId + "%";
                DataTable dt = DBHelperAccess.GetDataSet(strSql, parms);
                if (dt == null)
                { return null; }
                // No matching rows returns null, not an empty list, so callers must check for
                // null.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row_ in dt.Rows)
                    {
                        EntSmallCardType model = new EntSmallCardType();
                        model.LoadDataRow(row_);
                        modelList.Add(model);
                    }
                    return modelList;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 添加新卡列表
        /// </summary>
        /// <param name="smallCardType"></param>
        /// <returns>受影响的行数</returns>
        public static int AddSmallCardType(EntSmallCardType smallCardType)
        {
            int rowsAffected = 0;
            string strSql =
                @"INSERT INTO SmallCardType (Id,CardName,CardId) VALUES (@Id,@CardName, @CardId)";

            OleDbParameter[] parms;
            try
            {
                parms = new OleDbParameter[]{
                    new OleDbParameter("@Id",OleDbType.VarChar),
					new OleDbParameter("@CardName",OleDbType.VarChar),
					new OleDbParameter("@CardId",OleDbType.VarChar)};

                parms[0].Value = smallCardType.Id;
                parms[1].Value = smallCardType.CardName;
                parms[2].Value = smallCardType.CardId;

                // Any exception returns 0, so 0 covers both a failed insert and one that added
                // nothing.
                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return 0;
            }
            return rowsAffected;
        }


        /// <summary>
        /// Deletes by Id alone; the other properties are ignored.
        /// </summary>
        public static void DeleteSmallCardType(EntSmallCardType smallCardType)
        {
            DeleteSmallCardTypeById(smallCardType.Id);
        }

        /// <summary>
        /// 根据条件删除卡类型信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns>受影响的行数</returns>
        public static int DeleteSmallCardTypeById(string id)
        {
            int rowsAffected = 0;
            string strSql =
                @"DELETE from SmallCardType WHERE Id = @Id";

            OleDbParameter[] parms;
            try
            {
                parms = new OleDbParameter[]{
					new OleDbParameter("@Id",OleDbType.VarChar)};
                parms[0].Value = id;

                // An Id with no matching row returns 0, the same value a failure gives.
                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return 0;
            }
            return rowsAffected;
        }



        /// <summary>
        /// 修改卡类型信息
        /// </summary>
        /// <param name="smallCardType"></param>
        /// <returns></returns>
        public static int ModifySmallCardType(EntSmallCardType smallCardType)
        {
            int rowsAffected = 0;
            // Id selects the row and is never changed; only CardName and CardId are rewritten.
            string strSql =
                @"UPDATE SmallCardType SET " +
                @" CardName = @CardName, " +
                @" CardId = @CardId " +
                @" WHERE Id = @Id";

            OleDbParameter[] parms;
            try
            {
                // The order mirrors the placeholders: the two SET values first, then the WHERE Id.
                parms = new OleDbParameter[]{
					new OleDbParameter("@CardName",OleDbType.VarChar),
					new OleDbParameter("@CardId",OleDbType.VarChar),
					new OleDbParameter("@Id",OleDbType.VarChar)
					};
                parms[0].Value = smallCardType.CardName;
                parms[1].Value = smallCardType.CardId;
                parms[2].Value = smallCardType.Id;
                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return 0;
            }
            return rowsAffected;
        }

        /// <summary>
        /// 查询出全部卡类型
        /// </summary>
        /// <returns></returns>
        public static IList<EntSmallCardType> GetAllSmallCardTypes()
        {
            string strSql = @"SELECT * FROM SmallCardType";
            return GetSmallCardTypesBySql(strSql);
        }

        /// <summary>
        /// 根据ID参数值获得相应的实体
        /// </summary>

        public static EntSmallCardType GetSmallCardTypeById(string id)
        {
            string strSql = @"SELECT * FROM SmallCardType WHERE Id = @Id";

            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
					new OleDbParameter("@Id", OleDbType.VarChar)
				};
                parms[0].Value = id;

                // Only the first matching row is mapped; null means either no match or an
                // exception.
                System.Data.DataTable dt = DBHelperAccess.GetReader(strSql, parms);
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                System.Data.DataRow row = dt.Rows[0];

                EntSmallCardType model = new EntSmallCardType();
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
        private static IList<EntSmallCardType> GetSmallCardTypesBySql(string safeSql)
        {
            List<EntSmallCardType> modelList = new List<EntSmallCardType>();
            try
            {
                System.Data.DataTable dataTable = DBHelperAccess.GetDataSet(safeSql);
                if (dataTable == null)
                {
                    return null;
                }
                // An empty table returns null, as Search does, so a caller sees null both for no
                // rows and for a failure.
                if (dataTable.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        EntSmallCardType model = new EntSmallCardType();
                        model.LoadDataRow(row);

                        modelList.Add(model);
                    }
                    return modelList;
                }
                else
                {
                    return null;
                }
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
        private static IList<EntSmallCardType> GetSmallCardTypesBySql(string sql, params OleDbParameter[] values)
        {
            List<EntSmallCardType> modelList = new List<EntSmallCardType>();
            try
            {
                // Runs a caller-supplied query with its parameters. A null table, an empty result
                // and any exception all give null.
                System.Data.DataTable dataTable = DBHelperAccess.GetDataSet(sql, values);
                if (dataTable == null)
                {
                    return null;
                }
                if (dataTable.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        EntSmallCardType model = new EntSmallCardType();
                        model.LoadDataRow(row);

                        modelList.Add(model);
                    }
                    return modelList;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
