/*
 * Reads and writes rows of the GameServer table, mapping the columns ID, GAMEID, GAMENAME, AREA,
 * SERVER and SX onto EntGameServer. The read methods build SQL text, run it through the static
 * DbHelper, and copy each non-null column into a new entity. Add, Update and Delete, and their
 * T-prefixed twins, all take entity.ChangeProperty, a list of SqlMetaData, and pass it to
 * SqlBuilder.BuilderSQL with an operation code of "ADD", "EDIT" or "DEL". The plain methods run
 * the built statement at once and report success as a bool. The T-prefixed methods only return the
 * statement text and its parameters for the caller to run later. The class keeps no state of its
 * own, and filter, order and column strings from the caller go into the SQL text exactly as given.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System;
using System.Data;
using System.Data.SqlClient;
using garsavan.IDAL;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.SqlServerDAL
{
	/// <summary>
	/// 数据访问类:GameServerDAL
	/// </summary>
	public class GameServerDAL:IGameServerDAL
	{
        #region 数据库执行
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {

            // The sql text goes to DbHelper unchanged, so the caller owns the whole statement.
            return DbHelper.GetDataSet(sql);
        }
        #endregion

        #region 基本方法

        #region 增删改查
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string iD)
        {
            // The only input, iD, goes in as the bound parameter @iD rather than as part of the
            // text; DbHelper.Exists turns the count into the bool result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from GameServer");
            strSql.Append(" where ");
            strSql.Append("iD=@iD" );
            // Each SqlMetaData is declared with a name, DbType.String and true, and gets its value
            // through ColValue afterwards; DbHelper.CreateParameter then turns the list into the
            // DbParameter array that the query binds.
            List<SqlMetaData> parameters = new List<SqlMetaData>()
            {   
				 new SqlMetaData("@iD", DbType.String, true)			
         };
            parameters[0].ColValue = iD;
            bool blResult = DbHelper.Exists(strSql.ToString(), DbHelper.CreateParameter(parameters));
            return blResult;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntGameServer entity)
        {
            // The result is true only when the statement reports more than zero affected rows. A
            // null ChangeProperty, a thrown exception and zero rows all give false, so the caller
            // cannot tell these cases apart.
            bool blResult = false;
            string sqlString = string.Empty;
            // ChangeProperty must be null or a List<SqlMetaData>. Any other type throws
            // InvalidCastException here, before the try block, so that exception reaches the
            // caller. A null entity throws here as well.
            List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;

            DbParameter[] Dpar = null;
            if (list != null)
            {
                // BuilderSQL returns the SQL text and fills Dpar through the out argument; the
                // "ADD" code picks the kind of statement.
                sqlString = SqlBuilder.BuilderSQL(list, "ADD", "GameServer",out Dpar);
                try
                {
                    // Any exception from the database is caught, and only the false result is
                    // kept; the exception itself is not passed on.
                    int integerResult = DbHelper.ExecuteCommand(sqlString, Dpar);
                    if (integerResult > 0) blResult = true;
                }
                catch
                {
                    blResult = false;
                }
            }
            else
            {
                blResult = false;
            }
            return blResult;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntGameServer entity)
        {
            // This follows the same path as Add with the "EDIT" code. Which row is changed, and
            // which columns, depends only on what BuilderSQL makes of the ChangeProperty list.
            bool blResult = false;
            string sqlString = string.Empty;
            List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;

            DbParameter[] Dpar = null;
            if (list != null)
            {
                sqlString = SqlBuilder.BuilderSQL(list, "EDIT", "GameServer", out Dpar);
                try
                {
                    int integerResult = DbHelper.ExecuteCommand(sqlString.ToString(), Dpar);
                    if (integerResult > 0) blResult = true;
                }
                catch 
                {
                    blResult = false;
                }
            }
            else
            {
                blResult = false;
            }
            return blResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Delete(EntGameServer entity)
        {
            // This follows the same path as Add with the "DEL" code. If the built statement
            // matches several rows, the result is still just true.
            bool blResult = false;
            string sqlString = string.Empty;
            List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
            DbParameter[] Dpar = null;
            if (list != null)
            {
                sqlString = SqlBuilder.BuilderSQL(list, "DEL", "GameServer", out Dpar);
                try
                {
                    int integerResult = DbHelper.ExecuteCommand(sqlString.ToString(), Dpar);
                    if (integerResult > 0) blResult = true;
                }
                catch
                {
                    blResult = false;
                }
            }
            else
            {
                blResult = false;
            }
            return blResult;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntGameServer GetEntity(string iD)
        {

            // Every column is selected and only row 0 is read, so if several rows share an iD, the
            // first one returned wins.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from GameServer ");
            strSql.Append(" where ");
            strSql.Append("iD=@iD");
            List<SqlMetaData> parameters = new List<SqlMetaData>()
            {   
				 new SqlMetaData("@iD", DbType.String, true)			
         };
            parameters[0].ColValue = iD;
            EntGameServer model = new EntGameServer();
            DataTable dt = null;
            // A failed query is caught and leaves dt null. The method then returns null, exactly
            // as it does when no row matches.
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parameters));
            }
            catch
            { }
            if (dt != null && dt.Rows.Count > 0)
            {
                // A column is copied only when it is not DBNull; otherwise the property keeps
                // whatever value new EntGameServer() gave it.
                if (!Convert.IsDBNull(dt.Rows[0]["ID"]))
                {
                    model.ID = Convert.ToString(dt.Rows[0]["ID"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["GAMEID"]))
                {
                    model.GAMEID = Convert.ToString(dt.Rows[0]["GAMEID"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["GAMENAME"]))
                {
                    model.GAMENAME = Convert.ToString(dt.Rows[0]["GAMENAME"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["AREA"]))
                {
                    model.AREA = Convert.ToString(dt.Rows[0]["AREA"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["SERVER"]))
                {
                    model.SERVER = Convert.ToString(dt.Rows[0]["SERVER"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["SX"]))
                {
                    model.SX = Convert.ToDouble(dt.Rows[0]["SX"]);
                }

                // The table is disposed only on this path, where a row was found.
                dt.Dispose();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到对象实体列表 表。GameServer
        /// </summary>
        public List<EntGameServer> GetList(int intTop, string strWhere, string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // An intTop of 0 or less means no limit. For example, GetList(5, "AREA='x'", "ID")
            // builds "select top 5 *  from GameServer  where AREA='x' order by ID". Both strWhere
            // and strOrderBy are pasted in verbatim, and a null or empty value drops its clause.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                strSql.Append("select * ");
            }

            strSql.Append(" from GameServer ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntGameServer> lista = new List<EntGameServer>();
            // There is no try here, so an error from ExecuteReader reaches the caller, unlike in
            // GetEntity; the using block disposes the reader either way.
            using (System.Data.Common.DbDataReader dr = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dr.Read())
                {
                    EntGameServer model = new EntGameServer();
                    // Columns are read by ordinal, so the code relies on select * returning ID,
                    // GAMEID, GAMENAME, AREA, SERVER and SX in that order. GetString and GetDouble
                    // throw InvalidCastException if the stored type differs, for example if SX is
                    // stored as decimal.
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.ID = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.GAMEID = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.GAMENAME = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.AREA = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.SERVER = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.SX = dr.GetDouble(5);
                    }
                    lista.Add(model);
                }
                dr.Close();
            }
            return lista;
        }
        /// <summary>
        /// 得到 对象实体 分页数据GetListByPage
        /// </summary>
        public  List<EntGameServer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The stored procedure "pagination" receives the table name, "*" as the field list,
            // the sort field, the page size, the page index, the order type and the raw where
            // text. Here each SqlMetaData is built with its value directly and false as the last
            // argument.
            List<SqlMetaData> parameters = new List<SqlMetaData>();
            SqlMetaData p = new SqlMetaData("@tblname", "GameServer", DbType.String, false);
            parameters.Add(p);
            p = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            parameters.Add(p);
            p = new SqlMetaData("@fldName", sortField, DbType.String, false);
            parameters.Add(p);
            p = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            parameters.Add(p);
            p = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            parameters.Add(p);
            p = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            parameters.Add(p);
            p = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            parameters.Add(p);

            List<EntGameServer> lista = new List<EntGameServer>();
            using (System.Data.Common.DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parameters)))
            {
                // total is set to 0 before reading, so the out parameter has a value even when no
                // count result set follows.
                total = 0;
                while (dr.Read())
                {
                    EntGameServer model = new EntGameServer();
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                    {
                        model.ID = dr.GetString(0);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(1)))
                    {
                        model.GAMEID = dr.GetString(1);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(2)))
                    {
                        model.GAMENAME = dr.GetString(2);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(3)))
                    {
                        model.AREA = dr.GetString(3);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(4)))
                    {
                        model.SERVER = dr.GetString(4);
                    }
                    if (!Convert.IsDBNull(dr.GetValue(5)))
                    {
                        model.SX = dr.GetDouble(5);
                    }
                    
                    lista.Add(model);
                }
                // The row count is expected in a second result set, in column 0 of its first row.
                // It is read with GetInt32 and widened to long, so a count stored as bigint would
                // throw.
                if (dr.NextResult())
                {
                    if (dr.Read())
                    {
                        total = dr.GetInt32(0);
                    }
                }
                dr.Close();
            }
            return lista;
        }
        /// <summary>
        /// 读取一个实体。
        /// 如:
        /// strFilter ="iD = '1'"或 //"iD = " + 1
        ///strFilter ="GameName = '1'"或 //"GameName = " + 1
        ///strFilter ="Area = '1'"或 //"Area = " + 1
        ///strFilter ="Server = '1'"或 //"Server = " + 1
        /// </summary>
        /// <param name="strFilter">e(必填)</param>
        /// <returns>第一条记录</returns>
        public EntGameServer GetEntityByFilter(string strFilter)
        {
            // strFilter is required. If it is empty, the text ends in a bare " where ", the query
            // fails, the failure is caught, and the method returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 * from GameServer ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntGameServer model = new EntGameServer();
            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(strSql.ToString());
            }
            catch { }
            // A null dt means the query threw; the caller gets null, as it does when no row
            // matches.
            if (dt == null)
            {
                return null;
            }
            if (dt.Rows.Count > 0)
            {

                // This uses the same null-skipping copy as GetEntity, except that the table is not
                // disposed afterwards.
                if (!Convert.IsDBNull(dt.Rows[0]["ID"]))
                {
                    model.ID = Convert.ToString(dt.Rows[0]["ID"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["GAMEID"]))
                {
                    model.GAMEID = Convert.ToString(dt.Rows[0]["GAMEID"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["GAMENAME"]))
                {
                    model.GAMENAME = Convert.ToString(dt.Rows[0]["GAMENAME"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["AREA"]))
                {
                    model.AREA = Convert.ToString(dt.Rows[0]["AREA"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["SERVER"]))
                {
                    model.SERVER = Convert.ToString(dt.Rows[0]["SERVER"]);
                }

                if (!Convert.IsDBNull(dt.Rows[0]["SX"]))
                {
                    model.SX = Convert.ToDouble(dt.Rows[0]["SX"]);
                }

                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        ///1、ID、GameName、Area、Server、GetSingleValue 取一段单个值,如:
        /// strFilter ="iD = '1'"或 //"iD = " + 1
        ///strFilter ="GameName = '1'"或 //"GameName = " + 1
        ///strFilter ="Area = '1'"或 //"Area = " + 1
        ///strFilter ="Server = '1'"或 //"Server = " + 1
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle is pasted into the select list as given, and strFilter is added only when
            // it is not exactly "". A null strFilter passes that test, leaves a bare " where ",
            // and the failing query ends with an empty result.
            string strTemp = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select top 1 {0} from GameServer", strSingle));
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

                // The upper-cased strSingle chooses which column to read. For example, "gamename"
                // becomes "GAMENAME" and reads that column. An expression such as "max(SX)"
                // matches none of the names, so the method returns an empty string even when the
                // query succeeds.
                if ("ID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ID"]))
                {
                    strTemp = dt.Rows[0]["ID"].ToString();
                }

                if ("GAMEID" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["GAMEID"]))
                {
                    strTemp = dt.Rows[0]["GAMEID"].ToString();
                }

                if ("GAMENAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["GAMENAME"]))
                {
                    strTemp = dt.Rows[0]["GAMENAME"].ToString();
                }

                if ("AREA" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["AREA"]))
                {
                    strTemp = dt.Rows[0]["AREA"].ToString();
                }

                if ("SERVER" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["SERVER"]))
                {
                    strTemp = dt.Rows[0]["SERVER"].ToString();
                }

                if ("SX" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["SX"]))
                {
                    // The double is turned into text with ToString, so the result follows the
                    // current culture's number format.
                    strTemp = dt.Rows[0]["SX"].ToString();
                }

            }
            // An empty string stands for no row, a null value, an unknown column name or a failed
            // query alike.
            return strTemp.ToString();
        }
        /// <summary>
        /// 得到数据表的总记录数
        /// </summary>
        /// <returns>int</returns>
        public int GetRecordCount(string strFilter)
        {
            // The count stays 0 when the query fails. A null or empty filter counts every row in
            // the table.
            int intCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(*) from GameServer ");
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
            // A count query returns exactly one row, so Rows[0] exists whenever the query
            // succeeded; Convert.ToInt32 then reads column 0.
            if (dt != null && dt.Rows[0] != null)
            {
                intCount = Convert.ToInt32(dt.Rows[0][0]);
            }
            return intCount;
        }
        #endregion

        #region 事物

        #region 可以自动生成sql语句的可以调用此方法
        /// <summary>
        /// This builds the same insert as Add but does not run it. The key is the SQL text followed
        /// by "--" and a new GUID, so the GUID sits inside a SQL line comment when the key is run.
        /// It also makes every key different, even for identical statements. The value holds the
        /// parameter array.
        /// </summary>
        public DictionaryEntry TAdd(EntGameServer entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string sqlString = string.Empty;
            List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
            DbParameter[] Dpar = null;
            if (list != null)
            {
                sqlString = SqlBuilder.BuilderSQL(list, "ADD", "GameServer", out Dpar);
                de.Key = sqlString + "--" + Guid.NewGuid().ToString();
                de.Value = Dpar;
            }
            // When ChangeProperty is null, a default DictionaryEntry comes back with a null Key
            // and Value, and the caller has to check for this.
            return de;
        }
        /// <summary>
        /// This is the "EDIT" counterpart of TAdd. It has the same key format and gives the same
        /// empty entry for a null list.
        /// </summary>
        public DictionaryEntry TUpdate(EntGameServer entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string sqlString = string.Empty;
            List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
            DbParameter[] Dpar = null;
            if (list != null)
            {
                sqlString = SqlBuilder.BuilderSQL(list, "EDIT", "GameServer", out Dpar);
                de.Key = sqlString + "--" + Guid.NewGuid().ToString();
                de.Value = Dpar;
            }
            return de;
        }

        /// <summary>
        /// This is the "DEL" counterpart of TAdd. It has the same key format and gives the same
        /// empty entry for a null list.
        /// </summary>
        public DictionaryEntry TDelete(EntGameServer entity)
        {
            DictionaryEntry de = new DictionaryEntry();
            string sqlString = string.Empty;
            List<SqlMetaData> list = (List<SqlMetaData>)entity.ChangeProperty;
            DbParameter[] Dpar = null;
            if (list != null)
            {
                sqlString = SqlBuilder.BuilderSQL(list, "DEL", "GameServer", out Dpar);
                de.Key = sqlString + "--" + Guid.NewGuid().ToString();
                de.Value = Dpar;
            }
            return de;
        }
        #endregion
        #endregion
        #endregion
    }
}
