/*
 * Reads and writes rows of the JGameRegion table, mapping its six columns (CategoryCode,
 * CategoryName, RegionID, RegionName, RegionValue, List_Order) to and from EntJGameRegion objects.
 * Key lookups pass a single @categoryCode parameter through DbHelper. The filter, paging and list
 * methods instead splice caller-supplied SQL fragments straight into the command text. Add, Update
 * and Delete hand the entity's ChangeProperty list to SqlBuilder.BuilderSQL with an ADD, EDIT or
 * DEL verb, run the result at once and report success as a bool. The T-prefixed variants build the
 * same statement but only package it with its parameters in a DictionaryEntry, leaving execution
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.Common;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.IDAL;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// Holds no fields, so every method builds its own command text and parameters, and one
    /// instance can serve any number of calls.
    /// </summary>
    public class JGameRegionDAL : IJGameRegionDAL
    {
        /// <summary>
        /// Passes the given SQL unchanged to DbHelper.GetDataSet, with no restriction to this
        /// table.
        /// </summary>
        public System.Data.DataSet GetDataSet(string sql)
        {
            return DbHelper.GetDataSet(sql);
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string categoryCode)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from JGameRegion");
            strSql.Append(" where ");
	            strSql.Append("categoryCode=@categoryCode" );
			
			// The list holds exactly one entry, so index 0 on the next line is the only parameter.
			// Its value is set through ColValue after construction rather than through the
			// value-taking constructor that GetListBySP uses.
			List<SqlMetaData> parmes= new List<SqlMetaData> {
				new SqlMetaData ("@categoryCode", DbType.String,true),			 
			};
			parmes[0].ColValue	= categoryCode;

			// The count(1) query returns how many rows share the code; turning that number into a
			// bool is left to DbHelper.Exists.
			bool exis = DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(parmes));

			return exis;
        }

        /// <summary>
        /// 分页查询数据
        /// </summary>
        public System.Data.DataSet GetJGameRegionPaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            #region sql
            // row_number numbers all rows in sortExpress order before paging. sortExpress is
            // spliced in verbatim, so it must be a valid ORDER BY list such as "List_Order desc".
            string strSql = @"select * from 
                    (
                     select row_number() over(order by " + sortExpress + @" ) as orderId,
                     CategoryCode,CategoryName,RegionID,RegionName,RegionValue,List_Order from 
                     JGameRegion ";
            // strWhere is appended directly after the table name, so it must carry its own "where"
            // keyword. A null value is not equal to "" and is appended as well, which string
            // concatenation turns into nothing.
            if (strWhere != "")
                strSql += strWhere;
            // {0} appears twice and is filled by string.Format below, so the window is orderId in
            // (startIndex, startIndex+pageSize]. Example: startIndex 20 and pageSize 10 return
            // orderId 21 through 30; startIndex is a row offset, not a page number.
            strSql += @"  )as t where t.orderId > {0} and t.orderId <= {0}+{1}";
            strSql = string.Format(strSql, startIndex, pageSize);
            #endregion
            System.Data.DataSet ds = new DataSet();
            ds = DbHelper.GetDataSet(strSql);
            return ds;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntJGameRegion entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            // ChangeProperty supplies the column/value pairs the builder turns into the statement.
            // When it is null, nothing is sent to the database and false is returned.
            List<SqlMetaData> lis = entity.ChangeProperty;
            DbParameter[] parames = null;
            if (lis != null)
            {
                // BuilderSQL returns the text and, through the out argument, the matching
                // parameter array, so both must come from this same call.
                strSql = SqlBuilder.BuilderSQL(lis, "ADD", "JGameRegion", out parames);
                try
                {
                    int count = DbHelper.ExecuteCommand(strSql, parames);
                    // Success means at least one affected row; an insert that affects zero rows
                    // reports false just like a failure.
                    if (count > 0)
                        flag = true;
                    else
                        flag = false;
                }
                catch
                {
                    // Any exception from the command is swallowed and reported only as false, so
                    // callers cannot tell a database error from zero affected rows.
                    flag = false;
                }
            }
            else
                flag = false;
            return flag;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntJGameRegion entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> lis = entity.ChangeProperty;
            DbParameter[] parames = null;
            if (lis != null)
            {
                // Same flow as Add, but with the EDIT verb. Which row is targeted depends entirely
                // on what BuilderSQL makes of the ChangeProperty list; nothing here checks it.
                strSql = SqlBuilder.BuilderSQL(lis, "EDIT", "JGameRegion", out parames);
                try
                {
                    int count = DbHelper.ExecuteCommand(strSql.ToString(), parames);
                    // Zero affected rows, such as when no row matches, also yields false.
                    if (count > 0)
                        flag = true;
                    else
                        flag = false;
                }
                catch
                {
                    flag = false;
                }
            }
            else
                flag = false;
            return flag;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntJGameRegion entity)
        {
            bool flag = false;
            string strSql = string.Empty;
            List<SqlMetaData> lis = entity.ChangeProperty;
            DbParameter[] parames = null;
            if (lis != null)
            {
                // Uses the DEL verb. The entity's ChangeProperty list, not a separate key
                // argument, is all the builder receives to identify the row.
                strSql = SqlBuilder.BuilderSQL(lis, "DEL", "JGameRegion", out parames);
                try
                {
                    int count = DbHelper.ExecuteCommand(strSql.ToString(), parames);
                    if (count > 0)
                        flag = true;
                    else
                        flag = false;
                }
                catch
                {
                    flag = false;
                }
            }
            else
                flag = false;
            return flag;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool MyDelete(string strWher)
        {
            bool flag = false;
            // strWher is appended right after "delete JGameRegion ", so it must include the
            // "where" keyword itself. An empty string yields a statement with no condition, which
            // removes every row.
            string strSql = "delete JGameRegion ";
            strSql += strWher;
            try
            {
                // Runs with no parameters, so any values must already be written into strWher. A
                // positive count of deleted rows becomes true.
                int count = DbHelper.ExecuteCommand(strSql.ToString());
                if (count > 0)
                    flag = true;
                else
                    flag = false;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntJGameRegion GetEntity(string categoryCode)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from JGameRegion ");
            strSql.Append(" where ");
	            strSql.Append("categoryCode=@categoryCode" );
			
			List<SqlMetaData> parmes= new List<SqlMetaData> {
				new SqlMetaData ("@categoryCode", DbType.String,true),			 
			};
			parmes[0].ColValue	= categoryCode;

			// The entity is created up front but returned only when a row is found; otherwise the
			// method returns null.
			EntJGameRegion model=new EntJGameRegion();
			DataTable ds=null;

			try {
                ds = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(parmes));
			} catch {
                // The bare rethrow keeps the original exception and stack. Unlike Add and Update,
                // a database error here reaches the caller instead of being swallowed.
                throw;
            }
			// Only the first row is read; any further rows matching the code are ignored.
			if(ds!=null&&ds.Rows.Count>0)
			{

     
                // Each column is copied only when it is not DBNull. A NULL column therefore leaves
                // the property at whatever EntJGameRegion initializes it to.
                if (!Convert.IsDBNull(ds.Rows[0]["CategoryCode"]))
                {
                    model.CategoryCode = Convert.ToString(ds.Rows[0]["CategoryCode"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["CategoryName"]))
                {
                    model.CategoryName = Convert.ToString(ds.Rows[0]["CategoryName"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["RegionID"]))
                {
                    model.RegionID = Convert.ToString(ds.Rows[0]["RegionID"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["RegionName"]))
                {
                    model.RegionName = Convert.ToString(ds.Rows[0]["RegionName"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["RegionValue"]))
                {
                    model.RegionValue = Convert.ToString(ds.Rows[0]["RegionValue"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["List_Order"]))
                {
                    model.List_Order = Convert.ToString(ds.Rows[0]["List_Order"]);
                }
                // The table is disposed only on the found path.
                ds.Dispose();
				return model;
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntJGameRegion> GetList(int intTop,string strWhere,string strOrderBy)
        {
            StringBuilder strSql = new StringBuilder();
            // A zero or negative intTop means no row limit. Example: intTop 5 produces "select top
            // 5 * from JGameRegion".
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ", intTop));
            }
            else
            {
				strSql.Append("select * ");
			}
			strSql.Append(" from JGameRegion ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Unlike the paged query, strWhere here must omit the "where" keyword, because it
                // is added for it. A null or empty value skips the clause entirely.
                strSql.Append(" where " + strWhere);
            }
            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strSql.Append(" order by " + strOrderBy);
            }
            List<EntJGameRegion> lst = new List<EntJGameRegion> { };

            // Columns are read by ordinal, so this relies on "select *" returning CategoryCode,
            // CategoryName, RegionID, RegionName, RegionValue and List_Order in that order.
            // GetString also requires each column to be a string type in the database.
            using (DbDataReader dataReader = DbHelper.ExecuteReader(strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    EntJGameRegion model = new EntJGameRegion();

                    if (!Convert.IsDBNull(dataReader.GetValue(0)))
                    {
                        model.CategoryCode = dataReader.GetString(0);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(1)))
                    {
                        model.CategoryName = dataReader.GetString(1);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(2)))
                    {
                        model.RegionID = dataReader.GetString(2);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(3)))
                    {
                        model.RegionName = dataReader.GetString(3);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(4)))
                    {
                        model.RegionValue = dataReader.GetString(4);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(5)))
                    {
                        model.List_Order = dataReader.GetString(5);
                    }

                    lst.Add(model);
                }
                dataReader.Close();
            }
            return lst;
        }
        /// <summary>
        /// 存储过程分页(strWhere要带where)
        /// </summary>
        public List<EntJGameRegion> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Parameters for the stored procedure "pagination" are built in order: table name,
            // field list "*", sort field, page size, page index, order type, and a where clause
            // that must include the "where" keyword.
            List<SqlMetaData> lst = new List<SqlMetaData>();
            SqlMetaData para = new SqlMetaData("@tblname", "JGameRegion", DbType.String, false);
            lst.Add(para);
            para = new SqlMetaData("@strGetFields", "*", DbType.String, false);
            lst.Add(para);
            para = new SqlMetaData("@fldName", sortField, DbType.String, false);
            lst.Add(para);
            para = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
            lst.Add(para);
            // page is passed through unchanged as @PageIndex; whether it counts from 0 or 1 is
            // decided by the procedure.
            para = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
            lst.Add(para);
            para = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
            lst.Add(para);
            para = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
            lst.Add(para);
            List<EntJGameRegion> data = new List<EntJGameRegion> { };
            using (var dataReader = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(lst)))
            {
                // total is assigned before reading because an out parameter must be set on every
                // path. It stays 0 if no second result set comes back.
                total = 0;
                while (dataReader.Read())
                {
                    EntJGameRegion model = new EntJGameRegion();

                    // Uses the same ordinal mapping as GetList. Because @strGetFields is "*", the
                    // first result set must return the six columns in table order.
                    if (!Convert.IsDBNull(dataReader.GetValue(0)))
                    {
                        model.CategoryCode = dataReader.GetString(0);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(1)))
                    {
                        model.CategoryName = dataReader.GetString(1);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(2)))
                    {
                        model.RegionID = dataReader.GetString(2);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(3)))
                    {
                        model.RegionName = dataReader.GetString(3);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(4)))
                    {
                        model.RegionValue = dataReader.GetString(4);
                    }
                    if (!Convert.IsDBNull(dataReader.GetValue(5)))
                    {
                        model.List_Order = dataReader.GetString(5);
                    }

                    data.Add(model);
                }
                // A second result set is read for the total: its first row's first column becomes
                // total. GetInt32 requires that column to be a 32-bit int, even though total is a
                // long.
                if (dataReader.NextResult() && dataReader.Read())
                {
                    total = dataReader.GetInt32(0);
                }
                dataReader.Close();
            }
            return data;
        }
        /// <summary>
        /// 根据条件得到一个对象实体
        /// </summary>
        public EntJGameRegion GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql = new StringBuilder();
            // strFilter follows " where " directly, so it must be a bare condition such as
            // "RegionID='x'" without the keyword.
            strSql.Append("select top 1 * from JGameRegion ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}", strFilter));
            EntJGameRegion entModel = new EntJGameRegion();
            System.Data.DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
                throw;
            }
            // Both a null table and an empty table give null, so callers need only one null check.
            if (ds == null)
            {
                return null;
            }
            if (ds.Rows.Count > 0)
            {
                // Fields are read by column name here, unlike the ordinal reads in GetList, so
                // column order in the table does not matter.
                if (!Convert.IsDBNull(ds.Rows[0]["CategoryCode"]))
                {
                    entModel.CategoryCode = Convert.ToString(ds.Rows[0]["CategoryCode"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["CategoryName"]))
                {
                    entModel.CategoryName = Convert.ToString(ds.Rows[0]["CategoryName"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["RegionID"]))
                {
                    entModel.RegionID = Convert.ToString(ds.Rows[0]["RegionID"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["RegionName"]))
                {
                    entModel.RegionName = Convert.ToString(ds.Rows[0]["RegionName"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["RegionValue"]))
                {
                    entModel.RegionValue = Convert.ToString(ds.Rows[0]["RegionValue"]);
                }
                if (!Convert.IsDBNull(ds.Rows[0]["List_Order"]))
                {
                    entModel.List_Order = Convert.ToString(ds.Rows[0]["List_Order"]);
                }
                return entModel;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获取单个字段值
        /// </summary>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            string Result = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // strSingle becomes the select list verbatim and is then matched case-insensitively
            // against the six known column names below to pick the result.
            strSql.Append(string.Format("select top 1 {0} from JGameRegion", strSingle));

            // The filter is compared only against the empty string. The "where" keyword is added
            // here, so strFilter is a bare condition.
            if (strFilter != "")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
                throw;
            }

            if (ds != null && ds.Rows.Count > 0)
            {
                // Example: strSingle "regionname" upper-cases to "REGIONNAME", so the RegionName
                // branch reads that column. A name matching none of the six, or a NULL value,
                // leaves Result as the empty string.
                if ("CATEGORYCODE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(ds.Rows[0]["CategoryCode"]))
                    {
                        Result = ds.Rows[0]["CategoryCode"].ToString();
                    }

                }
                if ("CATEGORYNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(ds.Rows[0]["CategoryName"]))
                    {
                        Result = ds.Rows[0]["CategoryName"].ToString();
                    }

                }
                if ("REGIONID" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(ds.Rows[0]["RegionID"]))
                    {
                        Result = ds.Rows[0]["RegionID"].ToString();
                    }

                }
                if ("REGIONNAME" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(ds.Rows[0]["RegionName"]))
                    {
                        Result = ds.Rows[0]["RegionName"].ToString();
                    }

                }
                if ("REGIONVALUE" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(ds.Rows[0]["RegionValue"]))
                    {
                        Result = ds.Rows[0]["RegionValue"].ToString();
                    }

                }
                if ("LIST_ORDER" == strSingle.ToUpper())
                {
                    if (!Convert.IsDBNull(ds.Rows[0]["List_Order"]))
                    {
                        Result = ds.Rows[0]["List_Order"].ToString();
                    }

                }

            }
            return Result.ToString();
        }

        /// <summary>
        /// 获取指定条件的记录数
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            // Count(*) returns exactly one row, so Rows[0] exists whenever the table comes back.
            // With a null or empty filter, the whole table is counted.
            strSql.Append("select Count(*) from JGameRegion ");
            if (!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}", strFilter));
            }
            System.Data.DataTable ds = null;
            try
            {
                ds = DbHelper.GetDataTable(strSql.ToString());
            }
            catch
            {
                throw;
            }
            if (ds != null)
            {
                if (ds.Rows[0] != null)
                {
                    // The single cell holds the count; Convert.ToInt32 unboxes it, so 42 matching
                    // rows returns 42.
                    count = Convert.ToInt32(ds.Rows[0][0]);
                }
            }
            return count;
        }
        #endregion  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据(批量事务)
        /// </summary>
        public DictionaryEntry TAdd(EntJGameRegion entity)
        {
            // A default DictionaryEntry has a null Key and Value, and that is what comes back when
            // ChangeProperty is null.
            DictionaryEntry e= new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lis = entity.ChangeProperty;
            DbParameter[] parames = null;
            if (lis != null)
            {
                strSql = SqlBuilder.BuilderSQL(lis, "ADD", "JGameRegion", out parames);
                // The statement text doubles as the key. Appending "--" and a new GUID turns the
                // suffix into a SQL line comment, so the text still runs while identical
                // statements get distinct keys.
                e.Key = strSql+"--"+Guid.NewGuid().ToString();
                // Value carries the parameter array from the same BuilderSQL call, so the key and
                // value must stay together when they are executed.
                e.Value = parames;
            }

            return e;
        }

        /// <summary>
        /// 更新一条数据(批量事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntJGameRegion entity)
        {
            DictionaryEntry e = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lis = entity.ChangeProperty;
            DbParameter[] parames = null;
            if (lis != null)
            {
                strSql = SqlBuilder.BuilderSQL(lis, "EDIT", "JGameRegion", out parames);
                // Same packaging as TAdd, with the EDIT verb; nothing is executed here.
                e.Key = strSql + "--" + Guid.NewGuid().ToString();
                e.Value = parames;
                
            }

            return e;
        }

        /// <summary>
        /// 删除一条数据(批量事务)
        /// </summary>
        public DictionaryEntry TDelete(EntJGameRegion entity)
        {
            DictionaryEntry e = new DictionaryEntry();
            string strSql = string.Empty;
            List<SqlMetaData> lis = entity.ChangeProperty;
            DbParameter[] parames = null;
            if (lis != null)
            {
                strSql = SqlBuilder.BuilderSQL(lis, "DEL", "JGameRegion", out parames);
                // Same as TAdd with the DEL verb; a null Key means ChangeProperty was null and no
                // statement was built.
                e.Key = strSql + "--" + Guid.NewGuid().ToString();
                e.Value = parames;

            }

            return e;
        }
        #endregion  ExtensionMethod
    }
}
