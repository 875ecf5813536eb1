/*
 * Reads and writes rows of the YbUserParameter table, each row being a user name plus five flag
 * columns (ShowTaoBao, ShowYouA, ShowPaiPai, ShowAffiche, ShowState). Reads build SQL text, run it
 * through the static DbHelper methods, and copy each column into an EntYbUserParameter, skipping
 * database NULLs. Writes pass the entity's ChangeProperty and an operation code to
 * SqlBuilder.BuilderSQL, which returns both the SQL and its parameters. Add, Update and Delete run
 * that statement at once and return a bool. TAdd, TUpdate and TDelete only return the statement
 * and its parameters for the caller to run later. Most methods catch exceptions and return false,
 * null, an empty string or zero, but Exists, GetList and GetListBySP let them propagate.
 */
using garsavan.IDAL ;

using System ;
using System.Collections ;
using System.Collections.Generic;
using System.Linq ;
using System.Text ;
using System.Data ;
using System.Data.Common ;
using System.Data.OleDb;
using garsavan.Utility ;
using garsavan.Entity;//Entity

namespace garsavan.SqlServerDAL
{
    /// <summary> 
    /// garsavan.YbUserParameter数据访问类: 实现ybcz.YbUserParameter的数据操作接口IYbUserParameterDAL.cs 
    /// </summary> 
    public class YbUserParameterDAL : IYbUserParameterDAL
    {
        /// <summary>
        ///  DataSet数据集
        /// </summary>
        /// <param name="sql">SQL查询语句</param>
        /// <returns>查询到的DataSet数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // Runs the given SQL text exactly as passed; nothing is added to it and no parameters
            // are bound.
            return DbHelper.GetDataSet(sql);
        }

        /// <summary> 
        /// 是否存在指定条件的记录 
        /// </summary> 
        public bool Exists(string userName)
        {
            // The user name is bound as the @userName parameter rather than pasted into the SQL,
            // so quotes in the name cannot change the statement.
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select count(1) from YbUserParameter");
            SQL.Append(" where ");
            SQL.Append(@"userName=@userName");
            List<SqlMetaData> listPara = new List<SqlMetaData>(){
                                            new SqlMetaData("@userName",DbType.String, true)
                                        };
            listPara[0].ColValue = userName;
            // Unlike most methods here, this call is not wrapped in try/catch, so a database error
            // reaches the caller.
            bool res = DbHelper.Exists(SQL.ToString(),DbHelper.CreateParameter(listPara)) ;
            DbHelper db = new DbHelper() ;   db.Dispose();
            return res ;
        }


        /// <summary> 
        /// 增加一条记录 
        /// </summary> 
        public  bool Add(EntYbUserParameter entity)
        {
            // The result is false when ChangeProperty is null or when the command throws; the
            // exception itself is swallowed.
            bool res = true ;
            string strSQL = string.Empty;

            if (entity.ChangeProperty != null)
            {
                DbParameter[] parasArr = null;   //返回的处理参数
                // The "ADD" code together with the table name tells SqlBuilder which kind of
                // statement to build. The matching DbParameter array comes back through parasArr
                // and must be passed with the SQL.
                strSQL = SqlBuilder.BuilderSQL(entity.ChangeProperty, "ADD", "YbUserParameter", out parasArr);

                try
                {
                   int val = DbHelper.ExecuteCommand(strSQL, parasArr);
                   if (val > 0)
                   {
                       res = true;
                   }
                }
                catch
                {
                    res = false;
                }
            }
            else
            {
                res = false;

            }
                return res ;        
        }


        /// <summary> 
        /// 更新一条记录 
        /// </summary> 
        public  bool Update(EntYbUserParameter entity)
        {
            // The result is true only when the command reports at least one affected row. When
            // nothing matched, when ChangeProperty is null, or when an exception was caught, it
            // stays false.
            bool res = false;
            string strSQL = string.Empty;

            if (entity.ChangeProperty != null)
            {
                DbParameter[] parasArr = null;   //返回的处理参数
                // The statement comes from SqlBuilder with the "EDIT" code, and its parameters
                // come back through parasArr.
                strSQL = SqlBuilder.BuilderSQL(entity.ChangeProperty, "EDIT", "YbUserParameter", out parasArr);

                try
                {
                    int val = DbHelper.ExecuteCommand(strSQL.ToString(), parasArr);
                    if (val > 0)
                    {
                        res = true;
                    }
                }
                catch
                {
                    res = false;
                }
            }
            else
            {
                res = false;

            }
            return res;           
        }

        /// <summary> 
        /// 删除一条记录 
        /// </summary> 
        public bool Delete(EntYbUserParameter entity)
        {
            // As in Update, the result is true only when at least one row was affected, so
            // deleting a row that does not exist returns false.
            bool res = false;
            string strSQL = string.Empty;

            if (entity.ChangeProperty != null)
            {
                DbParameter[] parasArr = null;   //返回的处理参数
                // The "DEL" code makes SqlBuilder build the delete statement and its parameters
                // from ChangeProperty.
                strSQL = SqlBuilder.BuilderSQL(entity.ChangeProperty, "DEL", "YbUserParameter", out parasArr);

                try
                {
                    int val = DbHelper.ExecuteCommand(strSQL.ToString(), parasArr);
                    if (val > 0)
                    {
                        res = true;
                    }
                }
                catch
                {
                    res = false;
                }
            }
            else
            {
                res = false;

            }
            return res;                       
        }

        /// <summary>
        ///  获得类实体对象
        /// </summary>
        /// <returns>返回指定条件的实体类对象</returns>
        public garsavan.Entity.EntYbUserParameter GetEntity(string userName)
        {
            // This looks up a single user by the parameter @userName. When several rows share the
            // name, only the first row of the result is read.
            StringBuilder SQL = new StringBuilder();
            SQL.Append("select * from YbUserParameter ");
            SQL.Append(" where ");
            SQL.Append(@"userName=@userName");
            List<SqlMetaData> listPara = new List<SqlMetaData>(){
                                            new SqlMetaData("@userName",DbType.String, true)
                                        };
            listPara[0].ColValue = userName;
            EntYbUserParameter entity = new EntYbUserParameter();

            // dt stays null when GetDataTable throws, because the catch block below only disposes.
            // The method then falls through and returns null.
            DataTable dt = null ;
            try
            {
                dt = DbHelper.GetDataTable(SQL.ToString(),DbHelper.CreateParameter(listPara));
                DbHelper db = new DbHelper();  db.Dispose();
            }
            catch
            {
                DbHelper db = new DbHelper(); db.Dispose(); 
            }

            // It returns null both when no row matched and when the query failed, so callers
            // cannot tell these two cases apart.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Columns are read by name, so the column order in the table does not matter here.
                // A NULL column leaves the matching property at the value it had after
                // construction.
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowTaoBao"]))
                {
                    entity.ShowTaoBao = Convert.ToBoolean(dt.Rows[0]["ShowTaoBao"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowYouA"]))
                {
                    entity.ShowYouA = Convert.ToBoolean(dt.Rows[0]["ShowYouA"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowPaiPai"]))
                {
                    entity.ShowPaiPai = Convert.ToBoolean(dt.Rows[0]["ShowPaiPai"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowAffiche"]))
                {
                    entity.ShowAffiche = Convert.ToBoolean(dt.Rows[0]["ShowAffiche"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowState"]))
                {
                    entity.ShowState = Convert.ToBoolean(dt.Rows[0]["ShowState"]);
                }

                dt.Dispose();
                return entity;
            }

            return null;
        }

        /// <summary>
        ///  获得类数据列表
        /// </summary>
        /// <returns>返回数据列表</returns>
        public List<EntYbUserParameter> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // strWhere and strOrderBy are appended word for word as SQL text, so each must already
            // be a valid SQL fragment. For example, GetList(10, "ShowState=1", "UserName")
            // produces "select top 10 *  from YbUserParameter  where ShowState=1 order by
            // UserName".
            StringBuilder SQL = new StringBuilder();    //SQL查询语句

            // A zero or negative intTop means no limit, and "select * " is used instead of "select
            // top n * ".
            if (intTop > 0)
            {
                SQL.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
                SQL.Append("select * ");
            }
            SQL.Append(" from YbUserParameter ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                SQL.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                SQL.Append(" order by " + strOrderBy);
            }

            List<EntYbUserParameter> entList = new List<EntYbUserParameter>();      //返回的对象列表
            // No try/catch is used here, so a bad filter or ordering fragment throws to the
            // caller. The using block still disposes the reader.
            using (DbDataReader objDataReader = DbHelper.ExecuteReader(SQL.ToString())) //创建DataReader
            {
                while (objDataReader.Read())    //循环读取数据
                {
                    EntYbUserParameter entity = new EntYbUserParameter();

                    // Columns are read by position 0 to 5 from "select *". The mapping depends on
                    // the table's columns being in the order UserName, ShowTaoBao, ShowYouA,
                    // ShowPaiPai, ShowAffiche, ShowState. GetString and GetBoolean also require
                    // those column types.
                    if (!Convert.IsDBNull(objDataReader.GetValue(0)))
                    {
                        entity.UserName = objDataReader.GetString(0);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(1)))
                    {
                        entity.ShowTaoBao = objDataReader.GetBoolean(1);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(2)))
                    {
                        entity.ShowYouA = objDataReader.GetBoolean(2);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(3)))
                    {
                        entity.ShowPaiPai = objDataReader.GetBoolean(3);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(4)))
                    {
                        entity.ShowAffiche = objDataReader.GetBoolean(4);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(5)))
                    {
                        entity.ShowState = objDataReader.GetBoolean(5);
                    }

                    entList.Add(entity);
                }

                // Close is called explicitly before the using block disposes the reader, and then
                // a new DbHelper is created and disposed.
                objDataReader.Close();  //关闭流
                DbHelper db = new DbHelper(); db.Dispose(); 
                return entList;     //返回列表结果
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="sortField">排序字段</param>
        /// <param name="pagesize">每页记录数</param>
        /// <param name="page">当前页码</param>
        /// <param name="total">返回的总记录数</param>
        /// <param name="orderby">升序/降序：1/0</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>返回列表对象</returns>
        public List<EntYbUserParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            //SQL参数
            List<SqlMetaData> sqlParam = new List<SqlMetaData>();
            // These seven parameters feed the stored procedure "pagination". The table name, field
            // list ("*"), sort field and where text are all passed as plain string values.
            SqlMetaData smd = new SqlMetaData("@tblname", "YbUserParameter", DbType.String, false);   //表名
            sqlParam.Add(smd);
            smd = new SqlMetaData("@strGetFields", "*", DbType.String, false);          //查询字段
            sqlParam.Add(smd);
            smd = new SqlMetaData("@fldName", sortField, DbType.String, false);             //排序字段字段
            sqlParam.Add(smd);
            smd = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);              //每页记录数
            sqlParam.Add(smd);
            smd = new SqlMetaData("@PageIndex", page, DbType.Int32, false);                 //当前页码
            sqlParam.Add(smd);
            // orderby is forwarded as @OrderType. According to the parameter comment, 1 means
            // ascending and 0 means descending.
            smd = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);              //升序/降序：1/0
            sqlParam.Add(smd);
            smd = new SqlMetaData("@strWhere", strWhere, DbType.String, false);             //查询条件
            sqlParam.Add(smd);

            //创建对象列表
            List<EntYbUserParameter> entList = new List<EntYbUserParameter>();      //返回的对象列表
            // The procedure is expected to return two result sets. The first holds the rows of the
            // requested page, and the second holds the total record count.
            using (DbDataReader objDataReader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(sqlParam)))
            {
                // total is assigned before reading, so the out parameter has a value even when the
                // procedure returns no count result set.
                total = 0;      //记录数
                while (objDataReader.Read())
                {
                    EntYbUserParameter entity = new EntYbUserParameter();
                    // The positional mapping is the same as in GetList. Because @strGetFields is
                    // "*", the procedure's first result set must keep the table's column order.
                    if (!Convert.IsDBNull(objDataReader.GetValue(0)))
                    {
                        entity.UserName = objDataReader.GetString(0);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(1)))
                    {
                        entity.ShowTaoBao = objDataReader.GetBoolean(1);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(2)))
                    {
                        entity.ShowYouA = objDataReader.GetBoolean(2);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(3)))
                    {
                        entity.ShowPaiPai = objDataReader.GetBoolean(3);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(4)))
                    {
                        entity.ShowAffiche = objDataReader.GetBoolean(4);
                    }
                    if (!Convert.IsDBNull(objDataReader.GetValue(5)))
                    {
                        entity.ShowState = objDataReader.GetBoolean(5);
                    }

                    entList.Add(entity);
                }

                // The count is read only when a second result set exists and has a row, and it is
                // taken from its first column as an Int32. For example, a page of 20 rows out of
                // 135 matches returns 20 entities with total = 135.
                if (objDataReader.NextResult() && objDataReader.Read())
                {
                    total = objDataReader.GetInt32(0);
                }

                objDataReader.Close();  //关闭流
                DbHelper db = new DbHelper(); db.Dispose(); 
                return entList;
            }
        }

        /// <summary>
        /// 获得数据实体通过指定的条件
        /// </summary>
        /// <param name="strFilter">如:[fldName] = 'fldValue'</param>
        /// <returns>返回数据实体类对象</returns>
        public EntYbUserParameter GetEntityByFilter(string strFilter)
        {
            StringBuilder SQL = new StringBuilder();
            // " where " is always added, so strFilter must not be empty. The filter is inserted as
            // raw SQL, in the form [fldName] = 'fldValue' shown above. "top 1" limits the result
            // to at most one row.
            SQL.Append("select top 1 * from YbUserParameter ");
            SQL.Append(" where ");      //如:[fldName] = 'fldValue'
            SQL.Append(string.Format("{0}", strFilter));

            EntYbUserParameter entity = new EntYbUserParameter();
            DataTable dt = null;
            // A failed query is caught and leaves dt null, so the method returns null.
            try
            {
                dt = DbHelper.GetDataTable(SQL.ToString());
                DbHelper db = new DbHelper(); db.Dispose(); 
            }
            catch
            {
                DbHelper db = new DbHelper(); db.Dispose(); 
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    entity.UserName = Convert.ToString(dt.Rows[0]["UserName"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowTaoBao"]))
                {
                    entity.ShowTaoBao = Convert.ToBoolean(dt.Rows[0]["ShowTaoBao"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowYouA"]))
                {
                    entity.ShowYouA = Convert.ToBoolean(dt.Rows[0]["ShowYouA"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowPaiPai"]))
                {
                    entity.ShowPaiPai = Convert.ToBoolean(dt.Rows[0]["ShowPaiPai"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowAffiche"]))
                {
                    entity.ShowAffiche = Convert.ToBoolean(dt.Rows[0]["ShowAffiche"]);
                }
                if (!Convert.IsDBNull(dt.Rows[0]["ShowState"]))
                {
                    entity.ShowState = Convert.ToBoolean(dt.Rows[0]["ShowState"]);
                }

                // dt is not disposed here, unlike in GetEntity.
                return entity;
            }

            return null;
        }

        /// <summary>
        /// 获得数据列表的某一列
        /// </summary>
        /// <param name="strSingle">需要获得的字段,如:字段1</param>
        /// <param name="strFilter">条件查询 :如[fldName] = 'fldValue'</param>
        /// <returns>返回需要的某一列的值</returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string values = string.Empty;
            StringBuilder SQL = new StringBuilder();
            // strSingle is placed into the select list as raw SQL. Only one of the six known
            // column names gives a non-empty result below.
            SQL.Append(string.Format("select top 1 {0} from YbUserParameter", strSingle));
            // The where clause is added only when strFilter is not the empty string.
            if (strFilter != "")
            {
                SQL.Append(" where ");      //[fldName] = 'fldValue'
                SQL.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(SQL.ToString());
                DbHelper db = new DbHelper(); db.Dispose(); 
            }
            catch
            {
                DbHelper db = new DbHelper(); db.Dispose(); 
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                // Column names are compared case-insensitively by upper-casing strSingle. For
                // example, "showState" becomes "SHOWSTATE" and returns the ShowState value as
                // text. A NULL value, an unknown column or no matching row leaves the result as
                // "".
                if ("USERNAME" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["UserName"]))
                {
                    // Each value is converted with ToString. For flag columns, the returned text
                    // comes from the value object's own ToString.
                    values = dt.Rows[0]["UserName"].ToString();
                }
                if ("SHOWTAOBAO" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ShowTaoBao"]))
                {
                    values = dt.Rows[0]["ShowTaoBao"].ToString();
                }
                if ("SHOWYOUA" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ShowYouA"]))
                {
                    values = dt.Rows[0]["ShowYouA"].ToString();
                }
                if ("SHOWPAIPAI" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ShowPaiPai"]))
                {
                    values = dt.Rows[0]["ShowPaiPai"].ToString();
                }
                if ("SHOWAFFICHE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ShowAffiche"]))
                {
                    values = dt.Rows[0]["ShowAffiche"].ToString();
                }
                if ("SHOWSTATE" == strSingle.ToUpper() && !Convert.IsDBNull(dt.Rows[0]["ShowState"]))
                {
                    values = dt.Rows[0]["ShowState"].ToString();
                }
            }

            return values.ToString();
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strFilter">条件</param>
        /// <returns>返回查询到的记录数</returns>
        public int GetRecordCount(string strFilter)
        {
            int intCount = 0;
            StringBuilder SQL = new StringBuilder();
            // "select Count(*)" returns a single row holding the count in column 0. That is why
            // the code below reads dt.Rows[0][0].
            SQL.Append("select Count(*) from YbUserParameter ");
            // An empty or null filter counts every row in the table.
            if (!string.IsNullOrEmpty(strFilter))
            {
                SQL.Append(" where ");
                SQL.Append(string.Format("{0}", strFilter));
            }

            DataTable dt = null;
            try
            {
                dt = DbHelper.GetDataTable(SQL.ToString());
                DbHelper db = new DbHelper(); db.Dispose(); 
            }
            catch
            {
                DbHelper db = new DbHelper(); db.Dispose(); 
            }
            // intCount stays 0 when the query threw and dt is null.
            if (dt != null && dt.Rows[0] != null)
            {
                intCount = Convert.ToInt32(dt.Rows[0][0]);
            }

            return intCount;
        }

        /// <summary> 
        /// 增加一条记录 
        /// </summary> 
        public DictionaryEntry TAdd(EntYbUserParameter entity)
        {
            // When ChangeProperty is null, the default DictionaryEntry is returned, with both Key
            // and Value null.
            DictionaryEntry entry = new DictionaryEntry();

            string strSQL = string.Empty;

            if (entity.ChangeProperty != null)
            {
                DbParameter[] parasArr = null;   //返回的处理参数
                strSQL = SqlBuilder.BuilderSQL(entity.ChangeProperty, "ADD", "YbUserParameter", out parasArr);

                // "--" starts a SQL line comment, so the appended GUID has no effect when the key
                // text is run as SQL. It also gives each key its own value, so two identical
                // statements can sit in the same keyed collection. Value holds the parameter array
                // that must be bound when the key's SQL is run.
                entry.Key = strSQL + "--" + Guid.NewGuid().ToString();
                entry.Value = parasArr;
            }

            return entry;
        }

        /// <summary> 
        /// 更新一条记录 
        /// </summary> 
        public DictionaryEntry TUpdate(EntYbUserParameter entity)
        {
            // This only builds the "EDIT" statement and its parameters; nothing is sent to the
            // database. Without ChangeProperty, it returns an entry whose Key and Value are null.
            DictionaryEntry entry = new DictionaryEntry();

            string strSQL = string.Empty;

            if (entity.ChangeProperty != null)
            {
                DbParameter[] parasArr = null;   //返回的处理参数
                strSQL = SqlBuilder.BuilderSQL(entity.ChangeProperty, "EDIT", "YbUserParameter", out parasArr);

                // The key has the same form as in TAdd: the SQL text, a comment marker, and a new
                // GUID, so each call gives a different key even for an identical update.
                entry.Key = strSQL + "--" + Guid.NewGuid().ToString();
                entry.Value = parasArr;
            }

            return entry;
        }

        /// <summary> 
        /// 删除一条记录 
        /// </summary> 
        public DictionaryEntry TDelete(EntYbUserParameter entity)
        {
            // This builds the "DEL" statement without running it. The caller runs the key's SQL
            // with the parameter array stored in Value.
            DictionaryEntry entry = new DictionaryEntry();

            string strSQL = string.Empty;

            if (entity.ChangeProperty != null)
            {
                DbParameter[] parasArr = null;   //返回的处理参数
                strSQL = SqlBuilder.BuilderSQL(entity.ChangeProperty, "DEL", "YbUserParameter", out parasArr);

                // A new GUID follows the SQL comment marker, so the key stays distinct even when
                // the same delete is queued twice.
                entry.Key = strSQL + "--" + Guid.NewGuid().ToString();
                entry.Value = parasArr;
            }

            return entry;
        }
    }
}
