/*
 * Handles reads and writes for the YbUser table. Read methods build SQL text, either parameterized
 * or with caller-supplied fragments. They run it through the static DbHelper and copy each
 * non-null column into an EntYbUser. Add, Update and Delete turn the entity's ChangeProperty list
 * into a statement and parameters with SqlBuilder.BuilderSQL, run it, and report success only when
 * at least one row changes. The T-prefixed methods build the same statements but do not run them.
 * They return the SQL and parameters as a DictionaryEntry for the caller to queue and execute
 * later. The class has no fields, so calls share no state.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;
namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:YbUserDAL
    /// </summary>
    public class YbUserDAL : garsavan.IDAL.IYbUserDAL
    {
        /// <summary>
        /// Passes the caller's SQL text to DbHelper.GetDataSet unchanged and returns whatever
        /// DataSet that produces.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return garsavan.Utility.DbHelper.GetDataSet(sql);
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            // Counts rows whose userName equals the argument, passing the value as a parameter
            // rather than splicing it into the text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from YbUser");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");
            List<SqlMetaData> lstMetaData;
            lstMetaData = new List<SqlMetaData>();
            // The list holds exactly one entry, so index 0 below always refers to this @userName
            // parameter.
            lstMetaData.Add(new SqlMetaData("@userName", DbType.String, true));
            // The value is set after construction; CreateParameter then turns the metadata list
            // into the DbParameter array the query uses.
            lstMetaData[0].ColValue = userName;
            bool result = garsavan.Utility.DbHelper.Exists(strSql.ToString(), garsavan.Utility.DbHelper.CreateParameter(lstMetaData));
            // The result is already captured in a local, so creating and disposing this instance
            // does not affect the returned value.
            DbHelper db = new DbHelper();
            db.Dispose();
            return result;
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataSet GetUserPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // The inner query numbers every joined row from 1 in descending RegeditDate order, so
            // the newest registration gets orderId 1. The outer query then slices one page out of
            // that numbering.
            string sql = @"select * from 
		        (
		         select row_number() over(order by RegeditDate desc) as orderId,
                 A.UserName,
                  A.[Password],A.UserCode,A.UserTypeID,A.EMail,A.LoginTimes,A.LastTime,A.LastIP,
                  A.[Money],A.Tel,A.QQ,A.[Address],A.Person,A.BuyDate,A.RegeditDate,A.NetWorkBind,
                  A.HardMessage,A.[Status],A.SuperAgent,A.LockForm,A.City,A.PayPassWord,A.VipIntegral,
                  B.TaobaoName,C.StatusName,D.TypeName from 
		         YbUser as A left join YbTaobao as B on A.UserName=B.UserName left join YbUserStatus as C on A.[Status]=C.[Id]
                 left join [YbUserType] as D on A.UserTypeID=D.TypeID";
            // strWhere is appended right after the last join, inside the numbered subquery, with
            // no keyword added. It must therefore carry its own leading space and "where". A null
            // value passes this check but adds nothing when concatenated.
            if (strWhere != "")
            {
                sql += strWhere;
            }

            // The page covers orderId values in (startIndex, startIndex + pageSize], so startIndex
            // is a zero-based row offset. For example, startIndex 20 and pageSize 10 return rows
            // 21 through 30.
            sql += "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";

            // Formatting runs after strWhere has been appended, so any literal brace in strWhere
            // is read as a format item and makes string.Format throw FormatException.
            sql = string.Format(sql, startIndex, pageSize);
            DataSet result = new DataSet();
            // The DataSet created on the previous line is replaced by the one DbHelper returns.
            result = DbHelper.GetDataSet(sql);
            return result;
        }

        /// <summary>
        /// 自定义修改数据
        /// </summary>
        public bool MyUpdate(string strWhere)
        {
            bool result = false;
            // strWhere supplies everything after "set": the assignments and any WHERE clause. It
            // is appended verbatim.
            string strSql = "Update YbUser set ";
            strSql += strWhere;
            try
            {
                // The result is true only when the command reports more than zero affected rows.
                // An update that matches nothing returns false.
                int iResult = garsavan.Utility.DbHelper.ExecuteCommand(strSql);
                if (iResult > 0)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }
        #region  ExtensionMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbUser entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // ChangeProperty carries the column metadata and values taken from the entity. When it
            // is null, no SQL is built or run and the method returns false.
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                // BuilderSQL returns the statement text for the "ADD" mode and fills parameter
                // through the out argument with the values that text refers to.
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "ADD", "YbUser", out parameter);
                try
                {
                    // Success means at least one row was affected. A database exception is caught
                    // below and also yields false.
                    int iResult = DbHelper.ExecuteCommand(strSql, parameter);
                    if (iResult > 0)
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
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbUser entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // As in Add, a null ChangeProperty list short-circuits to false without touching the
            // database.
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                // "EDIT" mode: which row is changed, and which columns, come entirely from the
                // statement BuilderSQL generates from the metadata list.
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "EDIT", "YbUser", out parameter);
                try
                {
                    // True only when at least one row was updated. An exception or a zero count
                    // both give false.
                    int iResult = DbHelper.ExecuteCommand(strSql.ToString(), parameter);
                    if (iResult > 0)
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbUser entity)
        {
            bool result = false;
            string strSql = string.Empty;
            // A null ChangeProperty list means nothing is deleted and the method returns false.
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                // "DEL" mode: the row selection is determined by the statement BuilderSQL produces
                // from the entity's metadata.
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "DEL", "YbUser", out parameter);
                try
                {
                    // Returns true only if at least one row was removed. Exceptions are caught and
                    // turned into false.
                    int iResult = DbHelper.ExecuteCommand(strSql.ToString(), parameter);
                    if (iResult > 0)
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
        /// 获得数据实体
        /// </summary>
        public EntYbUser GetEntity(string userName)
        {
            // Looks up one user by name through a parameterized query and maps the first matching
            // row into a new entity.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from YbUser ");
            strSql.Append(" where ");
            strSql.Append("userName=@userName");
            List<SqlMetaData> lstMetaData;
            lstMetaData = new List<SqlMetaData>();
            lstMetaData.Add(new SqlMetaData("@userName", DbType.String, true));
            lstMetaData[0].ColValue = userName;
            // The entity is created up front but only returned when a row is found. Otherwise the
            // method returns null.
            EntYbUser entity = new EntYbUser();
            DataTable dtTb = null;
            try
            {
                // If the query throws, the catch leaves dtTb null, so a database failure and a
                // missing user both produce a null result.
                dtTb = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString(), garsavan.Utility.DbHelper.CreateParameter(lstMetaData));
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }

            // Only the first row is mapped, even if several rows match the name.
            if (dtTb != null && dtTb.Rows.Count > 0)
            {
                // Each column is copied only when it is not DBNull, so null columns leave the
                // entity's property at whatever default EntYbUser gives it.
                if (!Convert.IsDBNull(dtTb.Rows[0]["UserName"])) { entity.UserName = Convert.ToString(dtTb.Rows[0]["UserName"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Password"])) { entity.Password = Convert.ToString(dtTb.Rows[0]["Password"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["UserCode"])) { entity.UserCode = Convert.ToString(dtTb.Rows[0]["UserCode"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["UserTypeID"])) { entity.UserTypeID = Convert.ToInt32(dtTb.Rows[0]["UserTypeID"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["EMail"])) { entity.EMail = Convert.ToString(dtTb.Rows[0]["EMail"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LoginTimes"])) { entity.LoginTimes = Convert.ToInt32(dtTb.Rows[0]["LoginTimes"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LastTime"])) { entity.LastTime = Convert.ToDateTime(dtTb.Rows[0]["LastTime"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LastIP"])) { entity.LastIP = Convert.ToString(dtTb.Rows[0]["LastIP"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Money"])) { entity.Money = Convert.ToDouble(dtTb.Rows[0]["Money"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Tel"])) { entity.Tel = Convert.ToString(dtTb.Rows[0]["Tel"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["QQ"])) { entity.QQ = Convert.ToString(dtTb.Rows[0]["QQ"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Address"])) { entity.Address = Convert.ToString(dtTb.Rows[0]["Address"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Person"])) { entity.Person = Convert.ToString(dtTb.Rows[0]["Person"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["BuyDate"])) { entity.BuyDate = Convert.ToDateTime(dtTb.Rows[0]["BuyDate"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["RegeditDate"])) { entity.RegeditDate = Convert.ToDateTime(dtTb.Rows[0]["RegeditDate"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["NetWorkBind"])) { entity.NetWorkBind = Convert.ToBoolean(dtTb.Rows[0]["NetWorkBind"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["HardMessage"])) { entity.HardMessage = Convert.ToString(dtTb.Rows[0]["HardMessage"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Status"])) { entity.Status = Convert.ToInt32(dtTb.Rows[0]["Status"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["SuperAgent"])) { entity.SuperAgent = Convert.ToString(dtTb.Rows[0]["SuperAgent"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LockForm"])) { entity.LockForm = Convert.ToBoolean(dtTb.Rows[0]["LockForm"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["City"])) { entity.City = Convert.ToString(dtTb.Rows[0]["City"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["PayPassWord"])) { entity.PayPassWord = Convert.ToString(dtTb.Rows[0]["PayPassWord"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["VipIntegral"])) { entity.VipIntegral = Convert.ToDouble(dtTb.Rows[0]["VipIntegral"]); }
                // The table is disposed before returning, since the entity now holds copies of the
                // values.
                dtTb.Dispose();
                return entity;
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbUser> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A positive intTop adds "top N". Zero or a negative value returns every matching row.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbUser ");
            // Both fragments are appended verbatim after the keywords added here. Callers pass
            // only the condition and the sort list, without "where" or "order by".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntYbUser> list = new List<EntYbUser>();
            // The using block disposes the reader even if a conversion below throws partway
            // through the loop.
            using (DbDataReader dtReader = garsavan.Utility.DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dtReader.Read())
                {
                    EntYbUser entity = new EntYbUser();

                    // Columns are read by position 0 through 22, so this mapping depends on
                    // "select *" returning YbUser's columns in exactly this order. An added or
                    // reordered column shifts every later field.
                    if (!Convert.IsDBNull(dtReader.GetValue(0))) { entity.UserName = dtReader.GetString(0); }
                    if (!Convert.IsDBNull(dtReader.GetValue(1))) { entity.Password = dtReader.GetString(1); }
                    if (!Convert.IsDBNull(dtReader.GetValue(2))) { entity.UserCode = dtReader.GetString(2); }
                    if (!Convert.IsDBNull(dtReader.GetValue(3))) { entity.UserTypeID = dtReader.GetInt32(3); }
                    if (!Convert.IsDBNull(dtReader.GetValue(4))) { entity.EMail = dtReader.GetString(4); }
                    if (!Convert.IsDBNull(dtReader.GetValue(5))) { entity.LoginTimes = dtReader.GetInt32(5); }
                    if (!Convert.IsDBNull(dtReader.GetValue(6))) { entity.LastTime = dtReader.GetDateTime(6); }
                    if (!Convert.IsDBNull(dtReader.GetValue(7))) { entity.LastIP = dtReader.GetString(7); }
                    // GetDouble reads the value with the reader's typed getter, so the stored
                    // column type must be one the provider returns as a double.
                    if (!Convert.IsDBNull(dtReader.GetValue(8))) { entity.Money = dtReader.GetDouble(8); }
                    if (!Convert.IsDBNull(dtReader.GetValue(9))) { entity.Tel = dtReader.GetString(9); }
                    if (!Convert.IsDBNull(dtReader.GetValue(10))) { entity.QQ = dtReader.GetString(10); }
                    if (!Convert.IsDBNull(dtReader.GetValue(11))) { entity.Address = dtReader.GetString(11); }
                    if (!Convert.IsDBNull(dtReader.GetValue(12))) { entity.Person = dtReader.GetString(12); }
                    if (!Convert.IsDBNull(dtReader.GetValue(13))) { entity.BuyDate = dtReader.GetDateTime(13); }
                    if (!Convert.IsDBNull(dtReader.GetValue(14))) { entity.RegeditDate = dtReader.GetDateTime(14); }
                    if (!Convert.IsDBNull(dtReader.GetValue(15))) { entity.NetWorkBind = dtReader.GetBoolean(15); }
                    if (!Convert.IsDBNull(dtReader.GetValue(16))) { entity.HardMessage = dtReader.GetString(16); }
                    if (!Convert.IsDBNull(dtReader.GetValue(17))) { entity.Status = dtReader.GetInt32(17); }
                    if (!Convert.IsDBNull(dtReader.GetValue(18))) { entity.SuperAgent = dtReader.GetString(18); }
                    if (!Convert.IsDBNull(dtReader.GetValue(19))) { entity.LockForm = dtReader.GetBoolean(19); }
                    if (!Convert.IsDBNull(dtReader.GetValue(20))) { entity.City = dtReader.GetString(20); }
                    if (!Convert.IsDBNull(dtReader.GetValue(21))) { entity.PayPassWord = dtReader.GetString(21); }
                    if (!Convert.IsDBNull(dtReader.GetValue(22))) { entity.VipIntegral = dtReader.GetDouble(22); }

                    list.Add(entity);
                }
                // The reader is closed explicitly before the using block disposes it. All rows
                // have already been copied into the list.
                dtReader.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            return list;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbUser> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Assembles the seven inputs of the "pagination" stored procedure: table name, field
            // list, sort field, page size, page index, order type and filter.
            List<SqlMetaData> lstMetaData = new List<SqlMetaData>();
            SqlMetaData metaData = new SqlMetaData("@tblname", "YbUser", DbType.String, false);
            lstMetaData.Add(metaData);
            // The field list is fixed to "*", which is what lets the positional mapping below
            // reuse GetList's column order.
            metaData = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lstMetaData.Add(metaData);
            metaData = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lstMetaData.Add(metaData);
            metaData = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lstMetaData.Add(metaData);
            metaData = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lstMetaData.Add(metaData);
            metaData = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lstMetaData.Add(metaData);
            // strWhere is sent as a parameter value. How the procedure applies it is decided
            // inside the procedure.
            metaData = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lstMetaData.Add(metaData);



            List<EntYbUser> list = new List<EntYbUser>();
            // CommandType.StoredProcedure makes "pagination" the procedure name rather than SQL
            // text.
            using (DbDataReader dtReader = garsavan.Utility.DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, garsavan.Utility.DbHelper.CreateParameter(lstMetaData)))
            {
                // total is an out parameter, so it is set before any reading. It stays 0 if no
                // second result set or no count row is returned.
                total = 0;
                while (dtReader.Read())
                {
                    EntYbUser entity = new EntYbUser();
                    // Same positional mapping as GetList, relying on the procedure returning
                    // YbUser's columns in table order.
                    if (!Convert.IsDBNull(dtReader.GetValue(0))) { entity.UserName = dtReader.GetString(0); }
                    if (!Convert.IsDBNull(dtReader.GetValue(1))) { entity.Password = dtReader.GetString(1); }
                    if (!Convert.IsDBNull(dtReader.GetValue(2))) { entity.UserCode = dtReader.GetString(2); }
                    if (!Convert.IsDBNull(dtReader.GetValue(3))) { entity.UserTypeID = dtReader.GetInt32(3); }
                    if (!Convert.IsDBNull(dtReader.GetValue(4))) { entity.EMail = dtReader.GetString(4); }
                    if (!Convert.IsDBNull(dtReader.GetValue(5))) { entity.LoginTimes = dtReader.GetInt32(5); }
                    if (!Convert.IsDBNull(dtReader.GetValue(6))) { entity.LastTime = dtReader.GetDateTime(6); }
                    if (!Convert.IsDBNull(dtReader.GetValue(7))) { entity.LastIP = dtReader.GetString(7); }
                    if (!Convert.IsDBNull(dtReader.GetValue(8))) { entity.Money = dtReader.GetDouble(8); }
                    if (!Convert.IsDBNull(dtReader.GetValue(9))) { entity.Tel = dtReader.GetString(9); }
                    if (!Convert.IsDBNull(dtReader.GetValue(10))) { entity.QQ = dtReader.GetString(10); }
                    if (!Convert.IsDBNull(dtReader.GetValue(11))) { entity.Address = dtReader.GetString(11); }
                    if (!Convert.IsDBNull(dtReader.GetValue(12))) { entity.Person = dtReader.GetString(12); }
                    if (!Convert.IsDBNull(dtReader.GetValue(13))) { entity.BuyDate = dtReader.GetDateTime(13); }
                    if (!Convert.IsDBNull(dtReader.GetValue(14))) { entity.RegeditDate = dtReader.GetDateTime(14); }
                    if (!Convert.IsDBNull(dtReader.GetValue(15))) { entity.NetWorkBind = dtReader.GetBoolean(15); }
                    if (!Convert.IsDBNull(dtReader.GetValue(16))) { entity.HardMessage = dtReader.GetString(16); }
                    if (!Convert.IsDBNull(dtReader.GetValue(17))) { entity.Status = dtReader.GetInt32(17); }
                    if (!Convert.IsDBNull(dtReader.GetValue(18))) { entity.SuperAgent = dtReader.GetString(18); }
                    if (!Convert.IsDBNull(dtReader.GetValue(19))) { entity.LockForm = dtReader.GetBoolean(19); }
                    if (!Convert.IsDBNull(dtReader.GetValue(20))) { entity.City = dtReader.GetString(20); }
                    if (!Convert.IsDBNull(dtReader.GetValue(21))) { entity.PayPassWord = dtReader.GetString(21); }
                    if (!Convert.IsDBNull(dtReader.GetValue(22))) { entity.VipIntegral = dtReader.GetDouble(22); }

                    list.Add(entity);
                }
                // NextResult advances to the second result set. Its first column in the first row
                // is taken as the total count, read as Int32 and widened to long.
                if (dtReader.NextResult())
                {
                    if (dtReader.Read())
                    {
                        total = dtReader.GetInt32(0);
                    }
                }
                dtReader.Close();
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            return list;
        }


        /// <summary>
        /// 取得一条记录
        /// </summary>
        /// <param name="strFilter">过滤条件</param>
        public EntYbUser GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // "top 1" returns at most one row. With no order by, which row comes back is not fixed
            // when several rows match the filter.
            strSql.Append("select top 1 * from YbUser ");
            strSql.Append(" where ");
            // strFilter is inserted as a format argument, so braces inside it are kept literally.
            // It must be non-empty, because the text already ends in " where ".
            strSql.Append(string.Format("{0}", strFilter));
            EntYbUser entity = new EntYbUser();
            DataTable dtTb = null;
            try
            {
                // A failing query, including one with a malformed filter, is caught below and
                // leaves dtTb null, so the method returns null.
                dtTb = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }

            if (dtTb != null && dtTb.Rows.Count > 0)
            {
                // Columns are read by name here, so column order does not matter. Null columns
                // leave the entity's defaults untouched.
                if (!Convert.IsDBNull(dtTb.Rows[0]["UserName"])) { entity.UserName = Convert.ToString(dtTb.Rows[0]["UserName"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Password"])) { entity.Password = Convert.ToString(dtTb.Rows[0]["Password"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["UserCode"])) { entity.UserCode = Convert.ToString(dtTb.Rows[0]["UserCode"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["UserTypeID"])) { entity.UserTypeID = Convert.ToInt32(dtTb.Rows[0]["UserTypeID"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["EMail"])) { entity.EMail = Convert.ToString(dtTb.Rows[0]["EMail"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LoginTimes"])) { entity.LoginTimes = Convert.ToInt32(dtTb.Rows[0]["LoginTimes"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LastTime"])) { entity.LastTime = Convert.ToDateTime(dtTb.Rows[0]["LastTime"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LastIP"])) { entity.LastIP = Convert.ToString(dtTb.Rows[0]["LastIP"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Money"])) { entity.Money = Convert.ToDouble(dtTb.Rows[0]["Money"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Tel"])) { entity.Tel = Convert.ToString(dtTb.Rows[0]["Tel"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["QQ"])) { entity.QQ = Convert.ToString(dtTb.Rows[0]["QQ"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Address"])) { entity.Address = Convert.ToString(dtTb.Rows[0]["Address"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Person"])) { entity.Person = Convert.ToString(dtTb.Rows[0]["Person"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["BuyDate"])) { entity.BuyDate = Convert.ToDateTime(dtTb.Rows[0]["BuyDate"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["RegeditDate"])) { entity.RegeditDate = Convert.ToDateTime(dtTb.Rows[0]["RegeditDate"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["NetWorkBind"])) { entity.NetWorkBind = Convert.ToBoolean(dtTb.Rows[0]["NetWorkBind"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["HardMessage"])) { entity.HardMessage = Convert.ToString(dtTb.Rows[0]["HardMessage"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["Status"])) { entity.Status = Convert.ToInt32(dtTb.Rows[0]["Status"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["SuperAgent"])) { entity.SuperAgent = Convert.ToString(dtTb.Rows[0]["SuperAgent"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["LockForm"])) { entity.LockForm = Convert.ToBoolean(dtTb.Rows[0]["LockForm"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["City"])) { entity.City = Convert.ToString(dtTb.Rows[0]["City"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["PayPassWord"])) { entity.PayPassWord = Convert.ToString(dtTb.Rows[0]["PayPassWord"]); }
                if (!Convert.IsDBNull(dtTb.Rows[0]["VipIntegral"])) { entity.VipIntegral = Convert.ToDouble(dtTb.Rows[0]["VipIntegral"]); }

                return entity;
            }
            return null;
        }

        /// <summary>
        /// 获取单个字段值
        /// </summary>
        /// <param name="strSingle">字段名称</param>
        /// <param name="strFilter">过滤条件</param>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string result = string.Empty;
            StringBuilder strSql = new StringBuilder();

            // strSingle is placed directly in the select list, so the result table contains only
            // the columns it names.
            strSql.Append(string.Format("select top 1 {0} from YbUser", strSingle));
            // Only the empty string skips the WHERE clause. A null filter still appends " where "
            // with nothing after it, and the failure is caught below, giving an empty result.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dtTb = null;
            try
            {
                dtTb = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }

            // With no row, or after a failed query, the result stays the empty string.
            if (dtTb != null && dtTb.Rows.Count > 0)
            {
                // The upper-cased name is compared first, and && short-circuits. So only the
                // column that strSingle names is looked up, which matters because the table holds
                // only that column. For example, "money" matches "MONEY" and returns the Money
                // value as text.
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["UserName"]))
                { result = dtTb.Rows[0]["UserName"].ToString(); }
                if ("PASSWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["Password"]))
                { result = dtTb.Rows[0]["Password"].ToString(); }
                if ("USERCODE" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["UserCode"]))
                { result = dtTb.Rows[0]["UserCode"].ToString(); }
                if ("USERTYPEID" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["UserTypeID"]))
                { result = dtTb.Rows[0]["UserTypeID"].ToString(); }
                if ("EMAIL" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["EMail"]))
                { result = dtTb.Rows[0]["EMail"].ToString(); }
                if ("LOGINTIMES" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["LoginTimes"]))
                { result = dtTb.Rows[0]["LoginTimes"].ToString(); }
                // Date and numeric values come back through ToString, so their text form follows
                // the current culture's formatting.
                if ("LASTTIME" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["LastTime"]))
                { result = dtTb.Rows[0]["LastTime"].ToString(); }
                if ("LASTIP" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["LastIP"]))
                { result = dtTb.Rows[0]["LastIP"].ToString(); }
                if ("MONEY" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["Money"]))
                { result = dtTb.Rows[0]["Money"].ToString(); }
                if ("TEL" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["Tel"]))
                { result = dtTb.Rows[0]["Tel"].ToString(); }
                if ("QQ" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["QQ"]))
                { result = dtTb.Rows[0]["QQ"].ToString(); }
                if ("ADDRESS" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["Address"]))
                { result = dtTb.Rows[0]["Address"].ToString(); }
                if ("PERSON" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["Person"]))
                { result = dtTb.Rows[0]["Person"].ToString(); }
                if ("BUYDATE" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["BuyDate"]))
                { result = dtTb.Rows[0]["BuyDate"].ToString(); }
                if ("REGEDITDATE" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["RegeditDate"]))
                { result = dtTb.Rows[0]["RegeditDate"].ToString(); }
                if ("NETWORKBIND" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["NetWorkBind"]))
                { result = dtTb.Rows[0]["NetWorkBind"].ToString(); }
                if ("HARDMESSAGE" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["HardMessage"]))
                { result = dtTb.Rows[0]["HardMessage"].ToString(); }
                if ("STATUS" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["Status"]))
                { result = dtTb.Rows[0]["Status"].ToString(); }
                if ("SUPERAGENT" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["SuperAgent"]))
                { result = dtTb.Rows[0]["SuperAgent"].ToString(); }
                if ("LOCKFORM" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["LockForm"]))
                { result = dtTb.Rows[0]["LockForm"].ToString(); }
                if ("CITY" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["City"]))
                { result = dtTb.Rows[0]["City"].ToString(); }
                if ("PAYPASSWORD" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["PayPassWord"]))
                { result = dtTb.Rows[0]["PayPassWord"].ToString(); }
                // If strSingle matches none of these names, for instance an expression or alias,
                // no branch runs and the empty string is returned even when a row was read.
                if ("VIPINTEGRAL" == strSingle.ToUpper() && !Convert.IsDBNull(dtTb.Rows[0]["VipIntegral"]))
                { result = dtTb.Rows[0]["VipIntegral"].ToString(); }

            }
            return result.ToString();
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strFilter">过滤条件</param>
        public int GetRecordCount(string strFilter)
        {
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from YbUser ");
            // A null or empty filter counts every row in the table. Otherwise the filter is
            // appended verbatim after " where ".
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            DataTable dtTb = null;
            try
            {
                // If the query throws, dtTb remains null and the method falls through to return 0.
                dtTb = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper();
                db.Dispose();
            }
            
            // A successful Count(*) query always yields one row, so Rows[0] holds the count
            // whenever dtTb was filled.
            if (dtTb != null && dtTb.Rows[0] != null)
            {
                intResult = Convert.ToInt32(dtTb.Rows[0][0]);
            }
            return intResult;
        }

        #endregion





        #region  TransactionSql语句队列
        /// <summary>
        /// Builds the insert statement without executing it. The Key is the SQL text followed by
        /// "--" and a new GUID, and the Value is the parameter array. In T-SQL, "--" starts a line
        /// comment, so the GUID does not change what runs, while making every key distinct so
        /// identical statements can be stored side by side. A null ChangeProperty list returns a
        /// default entry whose Key and Value are both null.
        /// </summary>
        public DictionaryEntry TAdd(EntYbUser entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "ADD", "YbUser", out parameter);
                result.Key = strSql + "--" + Guid.NewGuid().ToString();
                result.Value = parameter;
            }
            return result;
        }
        /// <summary>
        /// Same queuing scheme as TAdd for the "EDIT" statement: nothing is executed, and an entity
        /// without ChangeProperty yields an entry with null Key and Value.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUser entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "EDIT", "YbUser", out parameter);
                result.Key = strSql + "--" + Guid.NewGuid().ToString();
                result.Value = parameter;
            }
            return result;
        }
        /// <summary>
        /// Queues the "DEL" statement the same way: SQL plus "--" plus a fresh GUID as the key,
        /// parameters as the value, and a null-filled entry when there is no metadata.
        /// </summary>
        public DictionaryEntry TDelete(EntYbUser entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "DEL", "YbUser", out parameter);
                result.Key = strSql + "--" + Guid.NewGuid().ToString();
                result.Value = parameter;
            }
            return result;
        }

        /// <summary>
        /// Like TUpdate(entity), but strwhere is appended verbatim after the generated EDIT
        /// statement and before the "--" GUID suffix. It therefore becomes part of the SQL that
        /// runs and must continue that statement validly, with its own leading space and keywords.
        /// </summary>
        public DictionaryEntry TUpdate(EntYbUser entity, string strwhere)
        {
            DictionaryEntry result = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lstColumnName = entity.ChangeProperty;
            DbParameter[] parameter = null;
            if (lstColumnName != null)
            {
                strSql = SqlBuilder.BuilderSQL(lstColumnName, "EDIT", "YbUser", out parameter);
                result.Key = strSql +  strwhere + "--" + Guid.NewGuid().ToString();
                result.Value = parameter;
            }
            return result;
        }
        #endregion

        #endregion  BasicMethod
    }
}
