/*
 * Reads and writes rows of the GarsaVanCard table through the shared DbHelper and SqlBuilder
 * helpers, and maps result rows onto EntGarsaVanCard objects. Single-row writes take their columns
 * from the entity's ChangeProperty list, which SqlBuilder turns into parameterised SQL for an ADD,
 * EDIT or DEL mode. The same SQL can be either run at once (Add, Update, Delete) or returned as a
 * DictionaryEntry (the T-prefixed methods) for a caller to run later as a batch. Reads take
 * caller-written filter, where and order-by text that is joined straight into the SQL. Only
 * GetCzCardPaged decrypts the CardNo and PassWord columns; the other readers return them as
 * stored.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using System.Data.Common;
using System.Collections.Generic;
using garsavan.Entity;
using System.Collections;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 卡信息录入DAL接口
    /// </summary>
    public class GarsaVanCardDAL : IGarsaVanCardDAL
    {
        /// <summary>
        /// 通过sql语句获取数据库数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Passes the SQL text to DbHelper unchanged, so the caller writes the whole statement.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// 分页获取卡信息
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortExpress"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetCzCardPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // Numbers every joined row by AddTime, newest first, so that the outer query can cut
            // one page out of that order. Flag is left-joined to YbMoneyCardStatus to get
            // StatusName, so a card whose Flag has no status row still appears, with a null
            // StatusName.
            string sql = "select * from \r\n        (\r\n         select row_number() over(order by AddTime desc) as orderId,A.Id,A.UserName,A.AddName,A.CardNo,A.Flag,\r\n         A.[PassWord],A.AddTime,B.StatusName,A.UpdateTime,A.Ip,A.ParValue from \r\n         GarsaVanCard as A left join YbMoneyCardStatus as B on A.Flag=B.Id ";
            // No keyword is added in front of strWhere, so the caller must pass the full clause,
            // for example "where A.Flag=1", using the A and B aliases. A null strWhere also passes
            // this test, but appending null adds nothing.
            if (strWhere != "")
            {
                sql += strWhere;
            }
            // The row window is (startIndex, startIndex + pageSize]; for example startIndex 20 and
            // pageSize 10 select rows 21 to 30 of the numbered list.
            sql += "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            // The whole string, strWhere included, goes through string.Format, so any brace inside
            // strWhere is read as a format item and can make Format throw.
            sql = string.Format(sql, startIndex, pageSize);
            DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(sql);
            //解密
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Rewrites CardNo and PassWord in place in the returned table, so the caller gets
                // plain text in place of the stored Base64 ciphertext.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // A null CardNo is left as DBNull and is not decrypted.
                    if (!Convert.IsDBNull(ds.Tables[0].Rows[i]["CardNo"]))
                    {
                        try
                        {
                            // Each value goes Base64 text, then AES-decrypted bytes, then UTF-8
                            // text. Decryption is tried with AesKey1 first.
                            byte[] encrypted = Convert.FromBase64String(ds.Tables[0].Rows[i]["CardNo"].ToString());
                            byte[] decrypted = AESEncryption.AESDecrypt(encrypted, ConstsUtil.AesKey1);
                            string text = System.Text.Encoding.UTF8.GetString(decrypted);
                            // Keeps only the text before the first NUL character. If the decrypted
                            // text has no NUL, IndexOf returns -1 and Substring throws, which in
                            // this block sends the row to the AesKey fallback.
                            text = text.Substring(0, text.IndexOf('\0'));
                            ds.Tables[0].Rows[i]["CardNo"] = text.Trim();
                        }
                        catch
                        {
                            // Any failure with AesKey1 (bad padding, no NUL, and so on) retries
                            // the same value with AesKey. An exception raised here is not caught
                            // and leaves the whole method.
                            byte[] encrypted = Convert.FromBase64String(ds.Tables[0].Rows[i]["CardNo"].ToString());
                            byte[] decrypted = AESEncryption.AESDecrypt(encrypted, ConstsUtil.AesKey);
                            string text = System.Text.Encoding.UTF8.GetString(decrypted);
                            text = text.Substring(0, text.IndexOf('\0'));
                            ds.Tables[0].Rows[i]["CardNo"] = text.Trim();
                        }
                        
                        
                    }
                    // PassWord is decrypted only with AesKey and has no fallback, so a value that
                    // fails to decrypt throws out of the method.
                    if (!Convert.IsDBNull(ds.Tables[0].Rows[i]["PassWord"]))
                    {
                        byte[] encrypted = Convert.FromBase64String(ds.Tables[0].Rows[i]["PassWord"].ToString());
                        byte[] decrypted = AESEncryption.AESDecrypt(encrypted, ConstsUtil.AesKey);
                        string text = System.Text.Encoding.UTF8.GetString(decrypted);
                        text = text.Substring(0, text.IndexOf('\0'));
                        ds.Tables[0].Rows[i]["PassWord"] = text.Trim();
                    }
                }
            }
            
            
            return ds;
        }
        
        /// <summary>
        /// 判断一个是否存在
        /// </summary>
        /// <param name="id">参数</param>
        /// <returns></returns>
        public bool Exists(Int64 id)
        {
            // Builds a count query on id using a named parameter, not by joining the value into
            // the text.
            StringBuilder sql = new StringBuilder();
            sql.Append("select count(1) from GarsaVanCard");
            sql.Append(" where ");
            sql.Append("id=@id");
            List<SqlMetaData> sqlMetaList = new List<SqlMetaData>() 
            { 
                new SqlMetaData("@id", DbType.String, true), 
            };
            // The id goes in as the parameter value. The SqlMetaData declaration above is what
            // DbHelper.CreateParameter works from.
            sqlMetaList[0].ColValue = id;
            // Leaves the true/false reading of the count result to DbHelper.Exists.
            bool flag = DbHelper.Exists(sql.ToString(),
                 DbHelper.CreateParameter(sqlMetaList));
            return flag;
        }

        /// <summary>
        /// 根据条件
        /// </summary>
        /// <param name="strWhere">参数</param>
        /// <returns></returns>
        public bool MyDelete(string  strWhere)
        {
            // Deletes every row that matches the caller's clause and returns true only if at least
            // one row was removed.
            bool result = false;
            // strWhere is added directly after the table name, so it must start with its own
            // "where". With an empty strWhere the statement has no condition and removes every row
            // of the table.
            string sql = " delete GarsaVanCard ";
            sql += strWhere;
            try
            {
                // ExecuteCommand returns the affected-row count. Zero rows gives false, just as a
                // failure does.
                int i = DbHelper.ExecuteCommand(sql);
                if (i > 0)
                {
                    result = true;
                }
            }
            catch
            {
                // Any exception, such as bad clause text, is swallowed and reported only as false.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 新增一条卡信息录入的数据
        /// </summary>
        /// <param name="entity">参数</param>
        /// <returns></returns>
        public bool Add(EntGarsaVanCard entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // ChangeProperty holds the columns and values that SqlBuilder turns into the statement
            // and its parameters. If it is null, nothing is sent to the database and the method
            // returns false.
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            if (sqlMetaList != null)
            {
                // The "ADD" mode asks SqlBuilder for an insert on GarsaVanCard. The paras array it
                // fills must go with that same statement.
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "ADD", "GarsaVanCard", out paras);
                try
                {
                    // Returns true only if the insert reports at least one affected row.
                    // Exceptions from the command are swallowed and become false.
                    int i = DbHelper.ExecuteCommand(strSql, paras);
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
            { result = false; }
            return result;
        }

        /// <summary>
        /// 更新一条卡信息录入的数据
        /// </summary>
        /// <param name="entity">参数</param>
        /// <returns></returns>
        public bool Update(EntGarsaVanCard entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // Follows the same steps as Add, with the "EDIT" mode. The row to change is chosen by
            // whatever SqlBuilder takes from the entity's ChangeProperty list.
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            if (sqlMetaList != null)
            {
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "EDIT", "GarsaVanCard", out paras);
                try
                {
                    // An update that matches no row returns false, just as a failed update does,
                    // so the caller cannot tell the two apart.
                    int i = DbHelper.ExecuteCommand(strSql, paras);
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
            { result = false; }
            return result;
        }

        /// <summary>
        /// 删除一条卡信息录入的数据
        ///</summary>
        /// <param name="entity">参数实体</param>
        /// <returns></returns>
        public bool Delete(EntGarsaVanCard entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // Follows the same steps as Add, with the "DEL" mode. Only the entity's ChangeProperty
            // entries decide which rows the generated delete targets.
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            if (sqlMetaList != null)
            {
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "DEL", "GarsaVanCard", out paras);
                try
                {
                    // Returns true only if at least one row was deleted. Errors are swallowed and
                    // returned as false.
                    int i = DbHelper.ExecuteCommand(strSql, paras);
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
            { result = false; }

            return result;
        }

        /// <summary>
        /// 得到一个卡信息录入实体
        /// </summary>
        /// <param name="id">参数</param>
        /// <returns></returns>
        public EntGarsaVanCard GetEntity(Int64 id)
        {
            // Reads the full row by id using a named parameter. The result is mapped by column
            // name, so the order of columns in the table does not matter here.
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from GarsaVanCard ");
            sql.Append(" where ");
            sql.Append("id=@id");
            List<SqlMetaData> sqlMetaList = new List<SqlMetaData>() 
            { 
                new SqlMetaData("@id", DbType.String, true), 
            };
            sqlMetaList[0].ColValue = id;
            EntGarsaVanCard myEntity = new EntGarsaVanCard();
            DataTable dt = null;
            // A query failure is swallowed and leaves dt null, so the method returns null, the
            // same result as when no row has the given id.
            try
            {
                dt = DbHelper.GetDataTable(sql.ToString(), DbHelper.CreateParameter(sqlMetaList));
            }
            catch
            {
            }
            // Copies each column only when it is not DBNull, so null columns keep the entity's
            // default values. CardNo and PassWord are copied as stored, without decryption.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    myEntity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    myEntity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                if (!Convert.IsDBNull(dt.Rows[0]["AddName"]))
                    myEntity.AddName = Convert.ToString(dt.Rows[0]["AddName"]);
                if (!Convert.IsDBNull(dt.Rows[0]["CardNo"]))
                    myEntity.CardNo = Convert.ToString(dt.Rows[0]["CardNo"]);
                if (!Convert.IsDBNull(dt.Rows[0]["PassWord"]))
                    myEntity.PassWord = Convert.ToString(dt.Rows[0]["PassWord"]);
                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    myEntity.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    myEntity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                if (!Convert.IsDBNull(dt.Rows[0]["UpdateTime"]))
                    myEntity.UpdateTime = Convert.ToDateTime(dt.Rows[0]["UpdateTime"]);
                if (!Convert.IsDBNull(dt.Rows[0]["Ip"]))
                    myEntity.Ip = Convert.ToString(dt.Rows[0]["Ip"]);
                if (!Convert.IsDBNull(dt.Rows[0]["ParValue"]))
                    myEntity.ParValue = Convert.ToDouble(dt.Rows[0]["ParValue"]);
                if (!Convert.IsDBNull(dt.Rows[0]["NoMoney"]))
                    myEntity.NoMoney = Convert.ToBoolean(dt.Rows[0]["NoMoney"]);
                dt.Dispose();
                return myEntity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到卡信息录入列表
        /// </summary>
        /// <param name="intTop">参数</param>
        /// <param name="strWhere">参数</param>
        /// <param name="strOrderBy">参数</param>
        /// <returns></returns>
        public List<EntGarsaVanCard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // Builds "select [top n] * from GarsaVanCard" with optional where and order by
            // clauses. The keywords are added here, so strWhere and strOrderBy must hold only the
            // condition and the column list.
            StringBuilder sql = new StringBuilder();
            // A top value of zero or less returns every matching row; for example intTop 5 gives
            // "select top 5 *".
            if (intTop > 0)
            {
                sql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                sql.Append("select * ");
            }
            sql.Append(" from GarsaVanCard ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                sql.Append(" order by " + strOrderBy);
            }
            List<EntGarsaVanCard> li = new List<EntGarsaVanCard>();
            // Unlike the DataTable readers, this one has no catch, so query and conversion errors
            // reach the caller. The using block disposes the reader on both paths.
            using (DbDataReader dr = DbHelper.ExecuteReader(sql.ToString()))
            {
                while (dr.Read())
                {
                    EntGarsaVanCard myEntity = new EntGarsaVanCard();
                    // Columns are read by position, which assumes that select * returns Id,
                    // UserName, AddName, CardNo, PassWord, AddTime, Flag, UpdateTime, Ip,
                    // ParValue, NoMoney in that order. The typed getters throw if a column's SQL
                    // type does not match, for example GetInt64 on a non-bigint Id.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                        myEntity.Id = dr.GetInt64(0);
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                        myEntity.UserName = dr.GetString(1);
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                        myEntity.AddName = dr.GetString(2);
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                        myEntity.CardNo = dr.GetString(3);
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                        myEntity.PassWord = dr.GetString(4);
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                        myEntity.AddTime = dr.GetDateTime(5);
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                        myEntity.Flag = dr.GetInt32(6);
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                        myEntity.UpdateTime = dr.GetDateTime(7);
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                        myEntity.Ip = dr.GetString(8);
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                        myEntity.ParValue = dr.GetDouble(9);
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                        myEntity.NoMoney = dr.GetBoolean(10);
                    li.Add(myEntity);
                }
                dr.Close();
            }
            return li;
        }

        /// <summary>
        /// Pages through GarsaVanCard with the "pagination" stored procedure. It returns one page
        /// of entities and puts the total row count into total.
        /// </summary>
        public List<EntGarsaVanCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            List<SqlMetaData> list = new List<SqlMetaData>();
            // Passes the table name, the column list "*", the sort field, the page size, the page
            // index, the order type and the filter as procedure parameters. The filter text is
            // handed to the procedure as a string value.
            SqlMetaData meta = new SqlMetaData("@tblname", "GarsaVanCard", DbType.String, false);
            list.Add(meta);
            meta = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            list.Add(meta);
            meta = new SqlMetaData("@fldName", sortField, DbType.String, false);
            list.Add(meta);
            meta = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            list.Add(meta);
            meta = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            list.Add(meta);
            meta = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            list.Add(meta);
            meta = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            list.Add(meta);
            List<EntGarsaVanCard> li = new List<EntGarsaVanCard>();
            using (DbDataReader dr = DbHelper.ExecuteReader("pagination", System.Data.CommandType.StoredProcedure, DbHelper.CreateParameter(list)))
            {
                // total is set before reading, so it stays 0 if the procedure returns no second
                // result set.
                total = 0;
                while (dr.Read())
                {
                    EntGarsaVanCard myEntity = new EntGarsaVanCard();
                    // Uses the same positional column mapping as GetList, so the procedure must
                    // return the columns in the table's column order.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                        myEntity.Id = dr.GetInt64(0);
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                        myEntity.UserName = dr.GetString(1);
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                        myEntity.AddName = dr.GetString(2);
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                        myEntity.CardNo = dr.GetString(3);
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                        myEntity.PassWord = dr.GetString(4);
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                        myEntity.AddTime = dr.GetDateTime(5);
                    if (!Convert.IsDBNull(dr.GetValue(6)))
                        myEntity.Flag = dr.GetInt32(6);
                    if (!Convert.IsDBNull(dr.GetValue(7)))
                        myEntity.UpdateTime = dr.GetDateTime(7);
                    if (!Convert.IsDBNull(dr.GetValue(8)))
                        myEntity.Ip = dr.GetString(8);
                    if (!Convert.IsDBNull(dr.GetValue(9)))
                        myEntity.ParValue = dr.GetDouble(9);
                    if (!Convert.IsDBNull(dr.GetValue(10)))
                        myEntity.NoMoney = dr.GetBoolean(10);
                    li.Add(myEntity);
                }
                // The procedure's second result set is read for the total, as an int in its first
                // column, which is widened to long.
                if (dr.NextResult() && dr.Read())
                {
                    total = dr.GetInt32(0);
                }
                dr.Close();
            }
            return li;
        }

        /// <summary>
        /// 得到一个卡信息录入实体
        /// </summary>
        /// <param name="strFilter">参数</param>
        /// <returns></returns>
        public EntGarsaVanCard GetEntityByFilter(string strFilter)
        {
            StringBuilder sql = new StringBuilder();
            // Returns at most the first row that matches strFilter. The filter is the bare
            // condition, because "where" is already added here.
            sql.Append("select top 1 * from GarsaVanCard ");
            sql.Append(" where ");
            // Formatting with "{0}" just inserts strFilter; braces inside strFilter are not
            // parsed, because they are an argument and not the format string.
            sql.Append(string.Format("{0}", strFilter));
            EntGarsaVanCard myEntity = new EntGarsaVanCard();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(sql.ToString());
            }
            catch
            {
            }
            // A swallowed query error leaves dt null and returns null, the same result as when no
            // row matches.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {

                // Maps by column name with DBNull checks, as GetEntity does. CardNo and PassWord
                // are returned as stored.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    myEntity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    myEntity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                if (!Convert.IsDBNull(dt.Rows[0]["AddName"]))
                    myEntity.AddName = Convert.ToString(dt.Rows[0]["AddName"]);
                if (!Convert.IsDBNull(dt.Rows[0]["CardNo"]))
                    myEntity.CardNo = Convert.ToString(dt.Rows[0]["CardNo"]);
                if (!Convert.IsDBNull(dt.Rows[0]["PassWord"]))
                    myEntity.PassWord = Convert.ToString(dt.Rows[0]["PassWord"]);
                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    myEntity.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);
                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    myEntity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);
                if (!Convert.IsDBNull(dt.Rows[0]["UpdateTime"]))
                    myEntity.UpdateTime = Convert.ToDateTime(dt.Rows[0]["UpdateTime"]);
                if (!Convert.IsDBNull(dt.Rows[0]["Ip"]))
                    myEntity.Ip = Convert.ToString(dt.Rows[0]["Ip"]);
                if (!Convert.IsDBNull(dt.Rows[0]["ParValue"]))
                    myEntity.ParValue = Convert.ToDouble(dt.Rows[0]["ParValue"]);
                if (!Convert.IsDBNull(dt.Rows[0]["NoMoney"]))
                    myEntity.NoMoney = Convert.ToBoolean(dt.Rows[0]["NoMoney"]);
                return myEntity;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 得到一条卡信息录入数据某一字段值
        /// </summary>
        /// <param name="strSingle">参数</param>
        /// <param name="strFilter">参数</param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle is put into the select list as written, and the result is taken back out
            // by matching its upper-cased text against the eleven known column names.
            string result = string.Empty;
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format("select top 1 {0} from GarsaVanCard", strSingle));
            // Only the empty string skips the where clause. A null filter adds a bare "where", the
            // query fails, and the swallowed error makes the method return an empty string.
            if (strFilter != "")
            {
                sql.Append(" where ");
                sql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(sql.ToString());
            }
            catch
            {
            }
            // DataTable column lookup falls back to a case-insensitive match, so a request for
            // "cardno" still finds the "CardNo" indexer below.
            if (dt != null && dt.Rows.Count > 0)
            {
                // If strSingle is not exactly one of these names, such as an expression or a list
                // of columns, no branch matches and the empty string is returned.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Id"]))
                    result = dt.Rows[0]["Id"].ToString();
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                    result = dt.Rows[0]["UserName"].ToString();
                if ("ADDNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["AddName"]))
                    result = dt.Rows[0]["AddName"].ToString();
                if ("CARDNO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CardNo"]))
                    result = dt.Rows[0]["CardNo"].ToString();
                if ("PASSWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["PassWord"]))
                    result = dt.Rows[0]["PassWord"].ToString();
                if ("ADDTIME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    result = dt.Rows[0]["AddTime"].ToString();
                if ("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    result = dt.Rows[0]["Flag"].ToString();
                if ("UPDATETIME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UpdateTime"]))
                    result = dt.Rows[0]["UpdateTime"].ToString();
                if ("IP" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Ip"]))
                    result = dt.Rows[0]["Ip"].ToString();
                if ("PARVALUE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ParValue"]))
                    result = dt.Rows[0]["ParValue"].ToString();
                if ("NOMONEY" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["NoMoney"]))
                    result = dt.Rows[0]["NoMoney"].ToString();
            }
            // A null value, no matching row or a failed query all give the empty string.
            return result.ToString();
        }

        /// <summary>
        /// 得到一条卡信息录入数据的记录数
        /// </summary>
        /// <param name="strFilter">参数</param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            // Counts matching rows. The filter is the bare condition, and "where" is added only
            // when the filter is non-empty.
            int intCount = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select Count(*) from GarsaVanCard ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                sql.Append(" where ");
                sql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;
            // A query error is swallowed and leaves dt null, so the method returns 0.
            try
            {
                dt = DbHelper.GetDataTable(sql.ToString());
            }
            catch
            {
            }
            // A count query always returns one row, so Rows[0] holds the total whenever the query
            // succeeded.
            if (dt != null && dt.Rows[0] != null)
            {
                intCount = Convert.ToInt32(dt.Rows[0][0]);
            }
            return intCount;
        }

        /// <summary>
        /// 新增一条卡信息录入数据记录(事务语句)
        /// </summary>
        /// <param name="entity">参数</param>
        /// <returns></returns>
        public DictionaryEntry TAdd(EntGarsaVanCard entity)
        {
            // Builds the insert but does not run it. The SQL goes in Key and its parameters in
            // Value, so a caller can run several such entries together in one transaction.
            DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            // If ChangeProperty is null, the returned entry is the default DictionaryEntry, with a
            // null Key and a null Value.
            if (sqlMetaList != null)
            {
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "ADD", "GarsaVanCard", out paras);
                // "--" starts a SQL line comment, so the GUID after it does not affect execution
                // but makes each Key unique. Two identical statements can then sit side by side in
                // a collection keyed by SQL text.
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = paras;
            }
            return item;
        }

        /// <summary>
        /// 更新一条卡信息录入数据记录(事务语句)
        /// </summary>
        /// <param name="entity">参数</param>
        /// <returns></returns>
        public DictionaryEntry TUpdate(EntGarsaVanCard entity)
        {
            DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            if (sqlMetaList != null)
            {
                // Builds the "EDIT" statement that Update would run, packaged the same way as in
                // TAdd.
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "EDIT", "GarsaVanCard", out paras);
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = paras;
            }
            return item;
        }

        /// <summary>
        ///根据条件更新一条卡信息录入数据记录(事务语句)
        /// </summary>
        /// <param name="entity">参数</param>
        /// <param name="strWhere">参数</param>
        /// <returns></returns>
        public DictionaryEntry TUpdate(EntGarsaVanCard entity, string strWhere)
        {
            DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            if (sqlMetaList != null)
            {
                // strWhere is added directly after the generated update text, before the comment,
                // so it must carry its own leading space and keyword to follow whatever SqlBuilder
                // produced.
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "EDIT", "GarsaVanCard", out paras);
                // The order matters: the statement, then the caller's clause, then "--" and the
                // GUID. Putting strWhere after the "--" would turn it into comment text that the
                // database ignores.
                item.Key = strSql + strWhere + "--" + Guid.NewGuid().ToString();
                item.Value = paras;
            }
            return item;
        }

        /// <summary>
        /// 删除一条卡信息录入数据记录(事务语句)
        /// </summary>
        /// <param name="entity">参数</param>
        /// <returns></returns>
        public DictionaryEntry TDelete(EntGarsaVanCard entity)
        {
            DictionaryEntry item = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> sqlMetaList = entity.ChangeProperty;
            DbParameter[] paras = null;
            if (sqlMetaList != null)
            {
                // Builds the "DEL" statement that Delete would run, with the unique comment
                // suffix, for a caller to run later in a batch.
                strSql = SqlBuilder.BuilderSQL(sqlMetaList, "DEL", "GarsaVanCard", out paras);
                item.Key = strSql + "--" + Guid.NewGuid().ToString();
                item.Value = paras;
            }
            return item;
        }
    }
}
