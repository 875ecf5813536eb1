/*
 * Reads and writes rows of the JGameServer table through DbHelper, and maps its five columns
 * RegionID, ServerID, ServerName, ServerValue and List_Order onto EntJGameServer objects. The
 * query methods build SQL text by appending caller-supplied where, order and sort fragments. They
 * then map the first row, or every row, into entities, and leave a property at its default when
 * its column is DBNull. Add, Update and Delete pass the entity's ChangeProperty list to SqlBuilder
 * with an ADD, EDIT or DEL mode, and report success only when a row is affected. TAdd, TUpdate and
 * TDelete build the same statements without running them, returning SQL and parameters for a
 * caller to execute later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data;
using garsavan.IDAL;
using garsavan.Entity;
using garsavan.Utility;



namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:JGameServer
    /// </summary>
    public class JGameServerDAL : IJGameServerDAL
    {
        /// <summary>
        /// Passes the given SQL text straight to DbHelper and returns its DataSet; unlike the other
        /// members it is not tied to the JGameServer table.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        /// <summary>
        /// strWhere is appended right after the table name and no where keyword is added, so the
        /// caller supplies it: "where RegionID='1'" gives "delete JGameServer where RegionID='1'".
        /// With an empty string the statement has no condition.
        /// </summary>
        public bool MyDelete(string strWhere)
        {
            bool flag = false;
            string sql = "delete JGameServer ";
            sql += strWhere;
            try
            {
                int val = DbHelper.ExecuteCommand(sql);
                // Returns true only when at least one row was removed; zero matches and a thrown
                // exception both give false.
                if (val > 0)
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

        /// <summary>
        /// startIndex is the number of rows to skip, not a page number. row_number() numbers rows
        /// from 1 in sortExpress order, and the outer filter keeps orderId in (startIndex,
        /// startIndex+pageSize]. For example, startIndex 20 and pageSize 10 return rows 21 through
        /// 30.
        /// </summary>
        public DataSet GetJGameServerPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            string sql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,
                     RegionID,ServerID,ServerName,ServerValue,List_Order from 
                     JGameServer ";



            // As in MyDelete, strWhere must carry its own where keyword; only the empty string is
            // tested, and a null value appends nothing.
            if (strWhere != "")
            {
                sql += strWhere;
            }

            // Both {0} placeholders take startIndex and {1} takes pageSize. sortExpress and
            // strWhere are already part of the format string, so any brace in them must be doubled
            // or Format throws.
            sql += "  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";

            sql = string.Format(sql, startIndex, pageSize);

            DataSet ds = new DataSet();

            ds = DbHelper.GetDataSet(sql);

            return ds;


        }


        #region BaseMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string regionID)
        {
            // The region value goes in as the named parameter @regionID rather than into the SQL
            // text, and DbHelper.Exists interprets the count(1) result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from JGameServer");
            strSql.Append(" where ");
            strSql.Append("regionID=@regionID");
            List<SqlMetaData> listSMD = new List<SqlMetaData>{
               new SqlMetaData("@regionID",DbType.String,true)
            };
            // The metadata entry is created without a value and filled here, before
            // CreateParameter builds the command parameters from the list.
            listSMD[0].ColValue = regionID;
            return DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(listSMD));
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntJGameServer entity)
        {
            bool flag = false;
            string sql = string.Empty;
            // ChangeProperty is the list SqlBuilder turns into the statement and its parameters;
            // when it is null nothing is sent to the database and false is returned.
            List<SqlMetaData> _listSMD = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (_listSMD != null)
            {

                // The mode string ADD selects the kind of statement, and the out argument receives
                // the parameters that go with the SQL to ExecuteCommand.
                sql = SqlBuilder.BuilderSQL(_listSMD, "ADD", "JGameServer", out parameters);



                try
                {
                    int val = DbHelper.ExecuteCommand(sql, parameters);
                    // Success means at least one affected row; a failing command is caught and
                    // also reported as false, so callers cannot tell an error from a statement
                    // that changed nothing.
                    if (val > 0)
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
        public bool Update(EntJGameServer entity)
        {

            bool flag = false; ;
            string sql = string.Empty;
            List<SqlMetaData> _listSMD = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (_listSMD != null)
            {
                // Same flow as Add but in EDIT mode; which columns are set and which select the
                // row is not decided in this method.
                sql = SqlBuilder.BuilderSQL(_listSMD, "EDIT", "JGameServer", out parameters);

                try
                {
                    int val = DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (val > 0)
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
        public bool Delete(EntJGameServer entity)
        {
            bool flag = false;
            string sql = string.Empty;
            List<SqlMetaData> _listSMD = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (_listSMD != null)
            {

                // Same flow as Add and Update but in DEL mode; a null ChangeProperty returns false
                // without touching the database.
                sql = SqlBuilder.BuilderSQL(_listSMD, "DEL", "JGameServer", out parameters);

                try
                {
                    int val = DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (val > 0)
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
        public EntJGameServer GetEntity(string regionID)
        {

            // Looks the row up by regionID as a named parameter; when several rows share the
            // value, only the first row returned is mapped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from JGameServer ");
            strSql.Append(" where ");
            strSql.Append("regionID=@regionID");
            List<SqlMetaData> listSMD = new List<SqlMetaData>{
               new SqlMetaData("@regionID",DbType.String,true),
           };
            listSMD[0].ColValue = regionID;

            EntJGameServer entity = new EntJGameServer();
            DataTable dt = null;
            // A query failure leaves dt null, which is then handled exactly like no matching row
            // and yields null.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(listSMD));
            }
            catch
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {

                // Each column is read by name and copied as a string; a DBNull column leaves that
                // property as the new entity holds it.
                if (!Convert.IsDBNull(dt.Rows[0]["RegionID"])) { entity.RegionID = Convert.ToString(dt.Rows[0]["RegionID"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ServerID"])) { entity.ServerID = Convert.ToString(dt.Rows[0]["ServerID"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ServerName"])) { entity.ServerName = Convert.ToString(dt.Rows[0]["ServerName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ServerValue"])) { entity.ServerValue = Convert.ToString(dt.Rows[0]["ServerValue"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["List_Order"])) { entity.List_Order = Convert.ToString(dt.Rows[0]["List_Order"]); }


                dt.Dispose();
                return entity;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntJGameServer> GetList(int intTop, string strWhere, string strOrderBy)
        {

            StringBuilder strSql = new StringBuilder();
            // An intTop of zero or less means no row limit; for example, 5 gives "select top 5 *
            // ".
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from JGameServer ");
            // Unlike MyDelete and GetJGameServerPaged, this method adds the where and order by
            // keywords, so strWhere and strOrderBy must be a bare condition and a bare column
            // list.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }

            List<EntJGameServer> buffer = new List<EntJGameServer>();

            // Columns are read by position, so the table's column order must be RegionID,
            // ServerID, ServerName, ServerValue, List_Order to match the name-based mapping in
            // GetEntity, and GetString needs each column to hold text.
            using (DbDataReader reader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (reader.Read())
                {
                    EntJGameServer entity = new EntJGameServer();
                    if (!Convert.IsDBNull(reader.GetValue(0))) { entity.RegionID = reader.GetString(0); }
                    if (!Convert.IsDBNull(reader.GetValue(1))) { entity.ServerID = reader.GetString(1); }
                    if (!Convert.IsDBNull(reader.GetValue(2))) { entity.ServerName = reader.GetString(2); }
                    if (!Convert.IsDBNull(reader.GetValue(3))) { entity.ServerValue = reader.GetString(3); }
                    if (!Convert.IsDBNull(reader.GetValue(4))) { entity.List_Order = reader.GetString(4); }

                    buffer.Add(entity);
                }
                reader.Close();
            }
            return buffer;
        }

        /// <summary>
        /// 采用存储过程,高效查询
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="page">当前页数</param>
        /// <param name="total">总页数</param>
        /// <param name="orderby">0为降序,1为升序</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public List<EntJGameServer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Every argument goes by name to the stored procedure pagination, including the table
            // name and the field list "*", so strWhere reaches the procedure as a parameter value
            // instead of being appended here.
            List<SqlMetaData> paramList = new List<SqlMetaData>();
            SqlMetaData p = new SqlMetaData("@tblname", "JGameServer", DbType.String, false);
            paramList.Add(p);

            p = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            paramList.Add(p);
            p = new SqlMetaData("@fldName", sortField, DbType.String, false);
            paramList.Add(p);
            p = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            paramList.Add(p);
            p = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            paramList.Add(p);
            p = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            paramList.Add(p);
            p = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            paramList.Add(p);

            List<EntJGameServer> buffer = new List<EntJGameServer>();
            
            using (DbDataReader reader = DbHelper.ExecuteReader("pagination", System.Data.CommandType.StoredProcedure, DbHelper.CreateParameter(paramList)))
            {
                // total is assigned before reading because an out parameter needs a value on every
                // path, and it stays 0 if no count comes back.
                total = 0;
                // The first result set holds the page rows, mapped by position as in GetList.
                while (reader.Read())
                {
                    EntJGameServer entity = new EntJGameServer();
                    if (!Convert.IsDBNull(reader.GetValue(0))) { entity.RegionID = reader.GetString(0); }
                    if (!Convert.IsDBNull(reader.GetValue(1))) { entity.ServerID = reader.GetString(1); }
                    if (!Convert.IsDBNull(reader.GetValue(2))) { entity.ServerName = reader.GetString(2); }
                    if (!Convert.IsDBNull(reader.GetValue(3))) { entity.ServerValue = reader.GetString(3); }
                    if (!Convert.IsDBNull(reader.GetValue(4))) { entity.List_Order = reader.GetString(4); }

                    buffer.Add(entity);
                }

                // The count is the first column of a second result set, if the procedure returns
                // one; GetInt32 needs that column to be an int, and total stays 0 when the set is
                // missing or empty.
                if (reader.NextResult() && reader.Read())
                {
                    total = reader.GetInt32(0);
                }
                reader.Close();
            }
            return buffer;
        }


        /// <summary>
        /// 获得一个实体对象(带过滤条件)
        /// </summary>
        public EntJGameServer GetEntityByFilter(string strFilter)
        {
            // strFilter follows a where keyword added here, so it must be a bare condition.
            // Because no order is given, top 1 with several matches returns whichever row the
            // database yields first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from JGameServer ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));

            EntJGameServer entity = new EntJGameServer();

            DataTable dt = null;
            // A failed query and an empty result both return null, so the return value does not
            // distinguish them.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["RegionID"])) { entity.RegionID = Convert.ToString(dt.Rows[0]["RegionID"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ServerID"])) { entity.ServerID = Convert.ToString(dt.Rows[0]["ServerID"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ServerName"])) { entity.ServerName = Convert.ToString(dt.Rows[0]["ServerName"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["ServerValue"])) { entity.ServerValue = Convert.ToString(dt.Rows[0]["ServerValue"]); }
                if (!Convert.IsDBNull(dt.Rows[0]["List_Order"])) { entity.List_Order = Convert.ToString(dt.Rows[0]["List_Order"]); }

                return entity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得单个字段的值(带过滤条件)
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {

            string value = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // strSingle is put in the select list as given, while the mapping below compares it
            // against the five column names without regard to case; any other expression, such as
            // count(*), runs but returns the empty string.
            strSql.Append(string.Format("select top 1 {0} from JGameServer", strSingle));
            // Only an exact empty string leaves out the where clause.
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
                // Example: "serverName" upper-cases to SERVERNAME, so the first row's ServerName
                // is returned as text, or the empty string when it is DBNull.
                if ("REGIONID" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["RegionID"])) { value = dt.Rows[0]["RegionID"].ToString(); } }
                if ("SERVERID" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ServerID"])) { value = dt.Rows[0]["ServerID"].ToString(); } }
                if ("SERVERNAME" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ServerName"])) { value = dt.Rows[0]["ServerName"].ToString(); } }
                if ("SERVERVALUE" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["ServerValue"])) { value = dt.Rows[0]["ServerValue"].ToString(); } }
                if ("LIST_ORDER" == strSingle.ToUpper()) { if (!Convert.IsDBNull(dt.Rows[0]["List_Order"])) { value = dt.Rows[0]["List_Order"].ToString(); } }

            }

            return value.ToString();
        }

        /// <summary>
        /// 统计记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int total = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from JGameServer ");
            // Here both null and empty mean counting every row.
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
            // When the query fails, dt stays null and the count stays 0; a table with no rows
            // still yields one row holding 0, because Count(*) always returns a row.
            if (dt != null && dt.Rows[0] != null)
            {
                total = Convert.ToInt32(dt.Rows[0][0]);
            }

            return total;
        }


        /// <summary>
        /// 事务增加
        /// </summary>
        public DictionaryEntry TAdd(EntJGameServer entity)
        {

            // Builds the same ADD statement as Add but does not run it: the Key is the SQL plus a
            // Guid suffix, and the Value is the parameter array.
            DictionaryEntry kvp= new DictionaryEntry();

            string sql = string.Empty;
            List<SqlMetaData> _listSMD = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (_listSMD != null)
            {

                sql = SqlBuilder.BuilderSQL(_listSMD, "ADD", "JGameServer", out parameters);

                // The Guid sits after a -- line comment, which the database ignores, so two
                // identical statements still get distinct keys.
                kvp.Key = (sql + "--" + Guid.NewGuid().ToString());
                kvp.Value = parameters;
            }
            // When ChangeProperty is null the entry stays default, with Key and Value both null,
            // and the null Key shows that nothing was built.
            return kvp;

        }


        /// <summary>
        /// 事务更新
        /// </summary>
        public DictionaryEntry TUpdate(EntJGameServer entity)
        {
            // Same as TAdd, but with the EDIT statement that Update would run.
            DictionaryEntry kvp = new DictionaryEntry();

            string sql = string.Empty;
            List<SqlMetaData> _listSMD = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (_listSMD != null)
            {
                sql = SqlBuilder.BuilderSQL(_listSMD, "EDIT", "JGameServer", out parameters);

                kvp.Key = sql + "--" + Guid.NewGuid().ToString();
                kvp.Value = parameters;
            }
            return kvp;

        }

        /// <summary>
        /// 事务删除
        /// </summary>
        public DictionaryEntry TDelete(EntJGameServer entity)
        {
            // Same as TAdd, but with the DEL statement; nothing runs here, so success is known
            // only when the caller executes the returned SQL.
            DictionaryEntry kvp = new DictionaryEntry();

            string sql = string.Empty;
            List<SqlMetaData> _listSMD = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (_listSMD != null)
            {

                sql = SqlBuilder.BuilderSQL(_listSMD, "DEL", "JGameServer", out parameters);

                kvp.Key = sql + "--" + Guid.NewGuid().ToString();
                kvp.Value = parameters;
            }
            return kvp;

        }
        #endregion  BaseMethod
    }
}
