/*
 * Reads and writes rows of the YbMoneyCard table, passing SQL text and parameters to DbHelper and
 * getting insert, update and delete statements from SqlBuilder. Add, Update, Delete and MyDelete
 * run their statement at once and return false if it throws or affects no row. TAdd, TUpdate and
 * TDelete only build the statement and return it with its parameters as a DictionaryEntry for a
 * caller to run later. GetEntity, GetEntityByFilter, GetList and GetListBySP copy rows onto
 * EntYbMoneyCard and skip DBNull columns. GetMoneyCardPaged joins lookup tables and decrypts the
 * card number and password in the DataSet it returns. The class has no fields, so calls share no
 * state and need no order.
 */
using garsavan.Entity;
using garsavan.Utility;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:YbMoneyCard
    /// </summary>
    public class YbMoneyCardDAL : garsavan.IDAL.IYbMoneyCardDAL
    {
        /// <summary>
        /// Runs whatever SQL text the caller passes and returns DbHelper's DataSet unchanged, with
        /// no decryption or mapping.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// Returns one page of cards joined with status name, flag name and operator columns.
        /// startIndex is the number of rows to skip, not a page number. sortExpress goes into the
        /// ROW_NUMBER OVER clause. strWhere is appended as written after the last join, so it must
        /// carry its own "where" keyword.
        /// </summary>
        public System.Data.DataSet GetMoneyCardPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // The inner select numbers every matching row in sortExpress order, and the outer
            // select keeps one range of those numbers. The left joins keep a card even when its
            // status, flag or operator id has no match; the joined names are then DBNull.
            string sql = @" select * from 
                (
                 select row_number() over(order by " + sortExpress+ @") as orderId,A.Id,A.CardNo,A.[Password],A.AddTime,
                 B.StatusName,A.UserDateTime,A.DiamondDisConntCost,A.BuyPrice,A.Person,A.Cost, A.CardTypeId,
                 D.FlatRoof ,C.FlagName,A.BuyPerson,A.Area,D.OperatorName from 
                 YbMoneyCard as A left join YbMoneyCardStatus as B on A.[Status]=B.Id 
                 left join YbMoneyCardFlag as C on A.Flag=C.Id 
                 left join YbOperator as D on A.OperatorId=D.OperatorId  ";
            // A null strWhere also passes this test, and appending null adds nothing, so null acts
            // like an empty filter.
            if (strWhere != "")
            {
                sql += strWhere;
            }

            // Worked example: startIndex 20 and pageSize 10 give orderId > 20 and orderId <= 30,
            // which is rows 21 to 30. string.Format on the next line reads the whole text, so any
            // braces in sortExpress or strWhere would also be treated as placeholders.
            sql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            sql = string.Format(sql, startIndex, pageSize);
            DataSet temp = new DataSet();
            temp = DbHelper.GetDataSet(sql);

            // The rows are changed in place, so the caller gets plain text in CardNo and Password,
            // not the stored form.
            if (temp.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < temp.Tables[0].Rows.Count; i++)
                {

                    // DBNull.ToString() gives an empty string, so null card numbers are skipped
                    // along with empty ones and come back as they are stored.
                    if (temp.Tables[0].Rows[i]["CardNo"].ToString() != "")
                    {
                        // The stored value is Base64 text wrapping AES ciphertext. It is decoded
                        // to bytes, decrypted with ConstsUtil.AesKey, and the result is read as
                        // UTF-8.
                        byte[] encrypted = Convert.FromBase64String(temp.Tables[0].Rows[i]["CardNo"].ToString());         //将Base64字符串转换为字节数组
                        byte[] toEncryptArray = AESEncryption.AESDecrypt(encrypted,ConstsUtil.AesKey);            //AES解密
                        string user = System.Text.Encoding.UTF8.GetString(toEncryptArray);          //对解密后的结果进行utf-8解码

                        // The decrypted text is expected to end in NUL padding, and everything
                        // from the first '\0' on is dropped. If no '\0' is present, IndexOf
                        // returns -1, Substring throws, and the whole call fails.
                        user = user.Substring(0, user.IndexOf('\0'));
                        temp.Tables[0].Rows[i]["CardNo"] = user.Trim();
                    }

                    // The password column goes through the same Base64, AES, UTF-8 and
                    // NUL-trimming steps as CardNo, with the same need for a '\0' in the decrypted
                    // text.
                    if (temp.Tables[0].Rows[i]["Password"].ToString() != "")
                    {
                        //卡密解密
                        byte[] encrypted1 = Convert.FromBase64String(temp.Tables[0].Rows[i]["Password"].ToString());         //将Base64字符串转换为字节数组
                        byte[] toEncryptArray1 = AESEncryption.AESDecrypt(encrypted1,ConstsUtil.AesKey);            //AES解密
                        string password = System.Text.Encoding.UTF8.GetString(toEncryptArray1);          //对解密后的结果进行utf-8解码

                        password = password.Substring(0, password.IndexOf('\0'));
                        temp.Tables[0].Rows[i]["Password"] = password.Trim();
                    }
                }
            }


            // An empty result comes back as an empty table, not null.
            return temp;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool MyDelete(string strWhere)
        {
            // strWhere is appended straight after "delete YbMoneyCard", so it must start with its
            // own "where"; an empty strWhere deletes every row of the table.
            bool flag = false;
            string sqlstr = " delete YbMoneyCard ";
            sqlstr += strWhere;

            try
            {
                // Returns true only when at least one row is deleted. An exception is caught and
                // also gives false, so callers cannot tell a failed statement from a filter that
                // matched nothing.
                int rows = DbHelper.ExecuteCommand(sqlstr);
                if (rows > 0)
                {
                    flag = true;
                }
            }
            catch
            {
                flag = false;

            }
            return flag;
        }


        #region  ExtensionMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(Int64 id)
        {
            // Counts rows with the given id and leaves it to DbHelper.Exists to turn that count
            // into a bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbMoneyCard");
            strSql.Append(" where ");
            strSql.Append("id=@id");

            List<SqlMetaData> metadataList = new List<SqlMetaData>() 
					            { 
						            new SqlMetaData("@id",System.Data.DbType.String,true)		            };
            metadataList[0].ColValue = id;
            // The id travels as a parameter built from the SqlMetaData list, not as text in the
            // SQL.
            bool result = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(metadataList));
            return result;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbMoneyCard entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            // ChangeProperty holds the entity's changed properties as SqlMetaData, and SqlBuilder
            // builds the column list and parameters from it. When it is null, nothing is sent to
            // the database and false is returned.
            List<SqlMetaData> metadataList = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (metadataList != null)
            {
                // "ADD" picks the insert form of the statement, and the out parameters are the
                // values bound to it.
                strSql = SqlBuilder.BuilderSQL(metadataList, "ADD", "YbMoneyCard", out parameters);

                try
                {
                    // Any exception from the database is caught and reported as false, the same as
                    // zero rows affected.
                    int rows = DbHelper.ExecuteCommand(strSql, parameters);
                    if (rows > 0)
                    {
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;

                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbMoneyCard entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> metadataList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (metadataList != null)
            {
                // "EDIT" picks the update form. Which columns are set and which identify the row
                // is decided by SqlBuilder from the changed-property list.
                strSql = SqlBuilder.BuilderSQL(metadataList, "EDIT", "YbMoneyCard", out parameters);

                try
                {
                    // True only when the update touched at least one row, so an update whose key
                    // matches nothing returns false.
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;

                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbMoneyCard entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> metadataList = entity.ChangeProperty;
            DbParameter[] parameters = null;

            if (metadataList != null)
            {
                // "DEL" picks the delete form, built from the same changed-property list as Add
                // and Update.
                strSql = SqlBuilder.BuilderSQL(metadataList, "DEL", "YbMoneyCard", out parameters);

                try
                {
                    // As in Update, zero affected rows and a thrown exception both come back as
                    // false.
                    int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
                    if (rows > 0)
                    {
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;

                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbMoneyCard GetEntity(Int64 id)
        {
            // Loads the single row whose id matches, or returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbMoneyCard ");
            strSql.Append(" where ");
            strSql.Append("id=@id");

            List<SqlMetaData> metadataList = new List<SqlMetaData>() 
					            { 
						            new SqlMetaData("@id",System.Data.DbType.String,true)
					            };
            metadataList[0].ColValue = id;

            // The entity is created before the query but returned only when a row is found.
            var entity = new EntYbMoneyCard();

            DataTable dt = null;

            try
            {
                // An exception while querying returns null, which callers cannot tell apart from
                // "no such id".
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(metadataList));
            }
            catch
            {
                return null;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each column is copied only when it is not DBNull, so properties for null columns
                // keep the default that EntYbMoneyCard gives them. CardNo and Password are copied
                // as stored, without the decryption done in GetMoneyCardPaged.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    entity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);

                if (!Convert.IsDBNull(dt.Rows[0]["CardNo"]))
                    entity.CardNo = Convert.ToString(dt.Rows[0]["CardNo"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Password"]))
                    entity.Password = Convert.ToString(dt.Rows[0]["Password"]);

                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    entity.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                    entity.Status = Convert.ToInt32(dt.Rows[0]["Status"]);

                if (!Convert.IsDBNull(dt.Rows[0]["UserDateTime"]))
                    entity.UserDateTime = Convert.ToDateTime(dt.Rows[0]["UserDateTime"]);

                if (!Convert.IsDBNull(dt.Rows[0]["DiamondDisConntCost"]))
                    entity.DiamondDisConntCost = Convert.ToDouble(dt.Rows[0]["DiamondDisConntCost"]);

                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                    entity.BuyPrice = Convert.ToDouble(dt.Rows[0]["BuyPrice"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Person"]))
                    entity.Person = Convert.ToString(dt.Rows[0]["Person"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                    entity.Cost = Convert.ToDouble(dt.Rows[0]["Cost"]);

                if (!Convert.IsDBNull(dt.Rows[0]["CardTypeId"]))
                    entity.CardTypeId = Convert.ToString(dt.Rows[0]["CardTypeId"]);

                if (!Convert.IsDBNull(dt.Rows[0]["UserPath"]))
                    entity.UserPath = Convert.ToString(dt.Rows[0]["UserPath"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    entity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);

                if (!Convert.IsDBNull(dt.Rows[0]["BuyPerson"]))
                    entity.BuyPerson = Convert.ToString(dt.Rows[0]["BuyPerson"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                    entity.Area = Convert.ToString(dt.Rows[0]["Area"]);

                if (!Convert.IsDBNull(dt.Rows[0]["OperatorId"]))
                    entity.OperatorId = Convert.ToInt32(dt.Rows[0]["OperatorId"]);


                dt.Dispose();

                return entity;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 得到一个对象实体集合
        /// </summary>
        public List<EntYbMoneyCard> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // Builds a select from YbMoneyCard. An intTop of 0 or less returns every matching row,
            // and for example intTop 5 produces "select top 5 *".
            StringBuilder strSql = new StringBuilder();
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbMoneyCard ");
            // Here the method adds the "where" keyword itself, so strWhere must be a bare
            // condition, unlike GetMoneyCardPaged and MyDelete. strOrderBy is likewise a bare sort
            // list.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);

            }

            List<EntYbMoneyCard> objList = new List<EntYbMoneyCard>();

            // Exceptions from the query are not caught here, unlike GetEntity. The reader is
            // disposed by the using block even if mapping throws.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    var entity = new EntYbMoneyCard();

                    // Columns are read by position because of "select *": positions 0 to 15 must
                    // match the table's column order, Id through OperatorId. The typed getters do
                    // no conversion, so each column's SQL type must match exactly, for example
                    // bigint for Id and float for the money columns.
                    if (!Convert.IsDBNull(reader.GetValue(0)))
                        entity.Id = reader.GetInt64(0);

                    if (!Convert.IsDBNull(reader.GetValue(1)))
                        entity.CardNo = reader.GetString(1);

                    if (!Convert.IsDBNull(reader.GetValue(2)))
                        entity.Password = reader.GetString(2);

                    if (!Convert.IsDBNull(reader.GetValue(3)))
                        entity.AddTime = reader.GetDateTime(3);

                    if (!Convert.IsDBNull(reader.GetValue(4)))
                        entity.Status = reader.GetInt32(4);

                    if (!Convert.IsDBNull(reader.GetValue(5)))
                        entity.UserDateTime = reader.GetDateTime(5);

                    if (!Convert.IsDBNull(reader.GetValue(6)))
                        entity.DiamondDisConntCost = reader.GetDouble(6);

                    if (!Convert.IsDBNull(reader.GetValue(7)))
                        entity.BuyPrice = reader.GetDouble(7);

                    if (!Convert.IsDBNull(reader.GetValue(8)))
                        entity.Person = reader.GetString(8);

                    if (!Convert.IsDBNull(reader.GetValue(9)))
                        entity.Cost = reader.GetDouble(9);

                    if (!Convert.IsDBNull(reader.GetValue(10)))
                        entity.CardTypeId = reader.GetString(10);

                    if (!Convert.IsDBNull(reader.GetValue(11)))
                        entity.UserPath = reader.GetString(11);

                    if (!Convert.IsDBNull(reader.GetValue(12)))
                        entity.Flag = reader.GetInt32(12);

                    if (!Convert.IsDBNull(reader.GetValue(13)))
                        entity.BuyPerson = reader.GetString(13);

                    if (!Convert.IsDBNull(reader.GetValue(14)))
                        entity.Area = reader.GetString(14);

                    if (!Convert.IsDBNull(reader.GetValue(15)))
                        entity.OperatorId = reader.GetInt32(15);


                    objList.Add(entity);
                }
                reader.Close();
            }
            return objList;

        }

        /// <summary>
        /// 使用存储过程分页，得到一个数据实体集合
        /// </summary>
        public List<EntYbMoneyCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {

            // Builds parameters for the "pagination" stored procedure: the table name, "*" as the
            // field list, the sort field, page size, page index, sort direction and a filter
            // condition. All of them go as parameters, and what they mean is decided inside the
            // procedure.
            List<SqlMetaData> metadataList = new List<SqlMetaData>();
            SqlMetaData metadata = new SqlMetaData("@tblname", "YbMoneyCard", System.Data.DbType.String, false);
            metadataList.Add(metadata);
            metadata = new SqlMetaData("@strGetFields", "*", System.Data.DbType.String, false);
            metadataList.Add(metadata);
            metadata = new SqlMetaData("@fldName", sortField, System.Data.DbType.String, false);
            metadataList.Add(metadata);
            metadata = new SqlMetaData("@PageSize", pagesize, System.Data.DbType.Int32, false);
            metadataList.Add(metadata);
            metadata = new SqlMetaData("@PageIndex", page, System.Data.DbType.Int32, false);
            metadataList.Add(metadata);
            metadata = new SqlMetaData("@OrderType", orderby, System.Data.DbType.Int32, false);
            metadataList.Add(metadata);
            metadata = new SqlMetaData("@strWhere", strWhere, System.Data.DbType.String, false);
            metadataList.Add(metadata);

            List<EntYbMoneyCard> objList = new List<EntYbMoneyCard>();

            // The first result set holds the page rows and is mapped by position exactly as in
            // GetList.
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(metadataList)))
            {
                // total is set before reading, so it stays 0 when the procedure returns no second
                // result set or that set is empty.
                total = 0;
                while (reader.Read())
                {
                    var entity = new EntYbMoneyCard();

                    if (!Convert.IsDBNull(reader.GetValue(0)))
                        entity.Id = reader.GetInt64(0);

                    if (!Convert.IsDBNull(reader.GetValue(1)))
                        entity.CardNo = reader.GetString(1);

                    if (!Convert.IsDBNull(reader.GetValue(2)))
                        entity.Password = reader.GetString(2);

                    if (!Convert.IsDBNull(reader.GetValue(3)))
                        entity.AddTime = reader.GetDateTime(3);

                    if (!Convert.IsDBNull(reader.GetValue(4)))
                        entity.Status = reader.GetInt32(4);

                    if (!Convert.IsDBNull(reader.GetValue(5)))
                        entity.UserDateTime = reader.GetDateTime(5);

                    if (!Convert.IsDBNull(reader.GetValue(6)))
                        entity.DiamondDisConntCost = reader.GetDouble(6);

                    if (!Convert.IsDBNull(reader.GetValue(7)))
                        entity.BuyPrice = reader.GetDouble(7);

                    if (!Convert.IsDBNull(reader.GetValue(8)))
                        entity.Person = reader.GetString(8);

                    if (!Convert.IsDBNull(reader.GetValue(9)))
                        entity.Cost = reader.GetDouble(9);

                    if (!Convert.IsDBNull(reader.GetValue(10)))
                        entity.CardTypeId = reader.GetString(10);

                    if (!Convert.IsDBNull(reader.GetValue(11)))
                        entity.UserPath = reader.GetString(11);

                    if (!Convert.IsDBNull(reader.GetValue(12)))
                        entity.Flag = reader.GetInt32(12);

                    if (!Convert.IsDBNull(reader.GetValue(13)))
                        entity.BuyPerson = reader.GetString(13);

                    if (!Convert.IsDBNull(reader.GetValue(14)))
                        entity.Area = reader.GetString(14);

                    if (!Convert.IsDBNull(reader.GetValue(15)))
                        entity.OperatorId = reader.GetInt32(15);


                    objList.Add(entity);
                }
                // The second result set is expected to hold one row whose first column is the
                // total count. It is read as Int32 and widened to long.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        total = reader.GetInt32(0);
                    }
                }
                reader.Close();
            }

            return objList;

        }



        /// <summary>
        /// 根据查询条件得到一个对象实体
        /// </summary>
        public EntYbMoneyCard GetEntityByFilter(string strFilter)
        {
            // strFilter follows " where " directly, so it must be a bare condition, and an empty
            // one leaves "where" with nothing after it. With no order by, SQL Server chooses which
            // matching row is the top 1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from YbMoneyCard ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            var entity = new EntYbMoneyCard();
            DataTable dt = null;

            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
                // A query exception returns null, the same as no matching row.
                return null;
            }
            if (dt == null)
                return null;

            if (dt.Rows.Count > 0)
            {
                // Columns are read by name here, so column order does not matter, and DBNull
                // columns keep the entity's defaults.
                if (!Convert.IsDBNull(dt.Rows[0]["Id"]))
                    entity.Id = Convert.ToInt64(dt.Rows[0]["Id"]);

                if (!Convert.IsDBNull(dt.Rows[0]["CardNo"]))
                    entity.CardNo = Convert.ToString(dt.Rows[0]["CardNo"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Password"]))
                    entity.Password = Convert.ToString(dt.Rows[0]["Password"]);

                if (!Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    entity.AddTime = Convert.ToDateTime(dt.Rows[0]["AddTime"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Status"]))
                    entity.Status = Convert.ToInt32(dt.Rows[0]["Status"]);

                if (!Convert.IsDBNull(dt.Rows[0]["UserDateTime"]))
                    entity.UserDateTime = Convert.ToDateTime(dt.Rows[0]["UserDateTime"]);

                if (!Convert.IsDBNull(dt.Rows[0]["DiamondDisConntCost"]))
                    entity.DiamondDisConntCost = Convert.ToDouble(dt.Rows[0]["DiamondDisConntCost"]);

                if (!Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                    entity.BuyPrice = Convert.ToDouble(dt.Rows[0]["BuyPrice"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Person"]))
                    entity.Person = Convert.ToString(dt.Rows[0]["Person"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Cost"]))
                    entity.Cost = Convert.ToDouble(dt.Rows[0]["Cost"]);

                if (!Convert.IsDBNull(dt.Rows[0]["CardTypeId"]))
                    entity.CardTypeId = Convert.ToString(dt.Rows[0]["CardTypeId"]);

                if (!Convert.IsDBNull(dt.Rows[0]["UserPath"]))
                    entity.UserPath = Convert.ToString(dt.Rows[0]["UserPath"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    entity.Flag = Convert.ToInt32(dt.Rows[0]["Flag"]);

                if (!Convert.IsDBNull(dt.Rows[0]["BuyPerson"]))
                    entity.BuyPerson = Convert.ToString(dt.Rows[0]["BuyPerson"]);

                if (!Convert.IsDBNull(dt.Rows[0]["Area"]))
                    entity.Area = Convert.ToString(dt.Rows[0]["Area"]);

                if (!Convert.IsDBNull(dt.Rows[0]["OperatorId"]))
                    entity.OperatorId = Convert.ToInt32(dt.Rows[0]["OperatorId"]);


                return entity;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 根据查询条件返回所查询列的值
        /// </summary>
        /// <param name="strSingle"></param>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle is placed in the select list and is also compared without regard to case
            // with each column name below to choose which value to return. For example, "cardno"
            // becomes "CARDNO", matches, and returns the CardNo value as text.
            string strResult = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from YbMoneyCard", strSingle));
            // An empty filter leaves out the where clause, so the first row of the whole table is
            // read.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dt = null;

            try
            {
                // A failed query is swallowed and leaves dt null, so the method returns an empty
                // string.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                // If strSingle names no known column, for example an expression, none of these
                // tests match and the result stays empty even when a row was found. A DBNull value
                // also gives an empty string.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Id"]))
                    strResult = dt.Rows[0]["Id"].ToString();

                if ("CARDNO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CardNo"]))
                    strResult = dt.Rows[0]["CardNo"].ToString();

                if ("PASSWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Password"]))
                    strResult = dt.Rows[0]["Password"].ToString();

                if ("ADDTIME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["AddTime"]))
                    strResult = dt.Rows[0]["AddTime"].ToString();

                if ("STATUS" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Status"]))
                    strResult = dt.Rows[0]["Status"].ToString();

                if ("USERDATETIME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserDateTime"]))
                    strResult = dt.Rows[0]["UserDateTime"].ToString();

                if ("DIAMONDDISCONNTCOST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["DiamondDisConntCost"]))
                    strResult = dt.Rows[0]["DiamondDisConntCost"].ToString();

                if ("BUYPRICE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["BuyPrice"]))
                    strResult = dt.Rows[0]["BuyPrice"].ToString();

                if ("PERSON" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Person"]))
                    strResult = dt.Rows[0]["Person"].ToString();

                if ("COST" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Cost"]))
                    strResult = dt.Rows[0]["Cost"].ToString();

                if ("CARDTYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["CardTypeId"]))
                    strResult = dt.Rows[0]["CardTypeId"].ToString();

                if ("USERPATH" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserPath"]))
                    strResult = dt.Rows[0]["UserPath"].ToString();

                if ("FLAG" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Flag"]))
                    strResult = dt.Rows[0]["Flag"].ToString();

                if ("BUYPERSON" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["BuyPerson"]))
                    strResult = dt.Rows[0]["BuyPerson"].ToString();

                if ("AREA" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["Area"]))
                    strResult = dt.Rows[0]["Area"].ToString();

                if ("OPERATORID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["OperatorId"]))
                    strResult = dt.Rows[0]["OperatorId"].ToString();

            }
            return strResult.ToString();
        }

        /// <summary>
        /// 根据查询条件得到记录数
        /// </summary>
        /// <param name="strFilter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            // A null or empty filter counts every row in the table.
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbMoneyCard ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }


            DataTable dt = null;

            try
            {
                // A query exception is swallowed and leaves dt null, so the method returns 0.
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
            }

            // Count(*) with no group by always returns exactly one row, so the first cell holds
            // the count.
            if (dt != null && dt.Rows[0] != null)
                count = Convert.ToInt32(dt.Rows[0][0]);

            return count;
        }

        /// <summary>
        /// 增加一条数据，返回事务
        /// </summary>
        public DictionaryEntry TAdd(EntYbMoneyCard entity)
        {
            // Returns the statement text as Key and its parameters as Value. A default entry, with
            // null Key and Value, is returned when ChangeProperty is null.
            DictionaryEntry tran;
            tran = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> metadataList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (metadataList != null)
            {
                strSql = SqlBuilder.BuilderSQL(metadataList, "ADD", "YbMoneyCard", out parameters);

                // A new GUID is added after "--", which makes it a SQL line comment, so the
                // statement still runs the same. It also makes each key unique, so several
                // identical statements can sit together in one keyed collection.
                tran.Key = strSql + "--" + Guid.NewGuid().ToString();
                tran.Value = parameters;
            }

            return tran;
        }

        /// <summary>
        /// 更新一条数据，返回事务
        /// </summary>
        public DictionaryEntry TUpdate(EntYbMoneyCard entity)
        {
            DictionaryEntry tran;
            tran = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> metadataList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (metadataList != null)
            {
                // Same as TAdd but with the update form, and each call still gets its own GUID
                // suffix.
                strSql = SqlBuilder.BuilderSQL(metadataList, "EDIT", "YbMoneyCard", out parameters);

                tran.Key = strSql + "--" + Guid.NewGuid().ToString();
                tran.Value = parameters;
            }

            return tran;
        }


        /// <summary>
        /// 删除一条数据，返回事务
        /// </summary>
        public DictionaryEntry TDelete(EntYbMoneyCard entity)
        {
            DictionaryEntry tran;
            tran = new DictionaryEntry();

            string strSql = string.Empty;
            List<SqlMetaData> metadataList = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (metadataList != null)
            {
                strSql = SqlBuilder.BuilderSQL(metadataList, "DEL", "YbMoneyCard", out parameters);


                // Same key and value layout as TAdd and TUpdate, with the delete form of the
                // statement.
                tran.Key = strSql + "--" + Guid.NewGuid().ToString();
                tran.Value = parameters;
            }

            return tran;
        }
        #endregion  ExtensionMethod


    }
}
