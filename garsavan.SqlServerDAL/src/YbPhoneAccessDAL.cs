/*
 * Reads and writes rows of the YbPhoneAccess table, keyed by an Int64 id, and maps its seven
 * columns (Id, Number, Province, City, Code, PostNum, Simtype) to EntYbPhoneAccess objects.
 * Single-row lookup by id binds a parameter built through DbHelper.CreateParameter, while list,
 * filter, single-value and count queries put caller-supplied SQL text straight into the statement.
 * Add, Update and Delete run statements that SqlBuilder.BuilderSQL builds from the entity's
 * ChangeProperty list, and TAdd, TUpdate and TDelete only return those statements with their
 * parameters for the caller to run later. After their static DbHelper call, several read methods
 * create a DbHelper instance and dispose it at once. Most read methods here catch query exceptions
 * and return null, an empty string or 0 instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using garsavan.Entity;
using System.Collections;
using System.Data.Common;

namespace garsavan.SqlServerDAL
{
    /// <summary>
    /// 数据访问类:YbPhoneAccessDAL
    /// </summary>
    public class YbPhoneAccessDAL:garsavan.IDAL.IYbPhoneAccessDAL
    {
        #region 基本操作
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(Int64 id)
        {
            System.Text.StringBuilder strSql=new System.Text.StringBuilder();
            strSql.Append("select count(1) from YbPhoneAccess");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            // Declares @id with DbType.String and assigns the Int64 id as its value through
            // ColValue, before CreateParameter turns the list into DbParameter objects.
            List<garsavan.Utility.SqlMetaData> parList = new List<garsavan.Utility.SqlMetaData>() { new garsavan.Utility.SqlMetaData("@id",DbType.String,true)};
            parList[0].ColValue = id;
            // The answer comes entirely from DbHelper.Exists running the count(1) query.
            bool result = garsavan.Utility.DbHelper.Exists(strSql.ToString(),garsavan.Utility.DbHelper.CreateParameter(parList));
            // Creates a DbHelper and disposes it straight away with an empty body, so only its
            // constructor and Dispose run.
            using (var helper = new garsavan.Utility.DbHelper()) { }
            return result;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(garsavan.Entity.EntYbPhoneAccess entity)
        {
            bool result = false;
            string sql = string.Empty;
            // A null ChangeProperty returns false without building or running any SQL.
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if(paravlues != null)
            {
                // BuilderSQL returns the INSERT text for the ADD action and fills the parameter
                // array through the out argument.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues,"ADD","YbPhoneAccess",out parameters);
                try
                {
                    // True only when one or more rows are affected; zero rows or a caught
                    // exception both give false.
                    var ret = garsavan.Utility.DbHelper.ExecuteCommand(sql,parameters);
                    if(ret>0)
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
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
        public bool Update(garsavan.Entity.EntYbPhoneAccess entity)
        {
            bool result = false;
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Same flow as Add with the EDIT action; a null change list, zero affected rows or
                // an exception all give false.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "EDIT", "YbPhoneAccess", out parameters);
                try
                {
                    var ret = garsavan.Utility.DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (ret > 0)
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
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
        public bool Delete(garsavan.Entity.EntYbPhoneAccess entity)
        {
            bool result = false;
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Same flow as Add with the DEL action; the outcome is true only when the
                // statement affects rows.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "DEL", "YbPhoneAccess", out parameters);
                try
                {
                    var ret = garsavan.Utility.DbHelper.ExecuteCommand(sql.ToString(), parameters);
                    if (ret > 0)
                    {
                        result = true;
                    }
                }
                catch (Exception ex)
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
        /// 得到一个对象实体
        /// </summary>
        public garsavan.Entity.EntYbPhoneAccess GetEntity(Int64 id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from YbPhoneAccess ");
            strSql.Append(" where ");
            strSql.Append("id=@id");
            List<garsavan.Utility.SqlMetaData> parList = new List<garsavan.Utility.SqlMetaData>() { new garsavan.Utility.SqlMetaData("@id", DbType.String, true) };
            parList[0].ColValue = id;
            // The entity is created before the query and is returned only when a row is found.
            garsavan.Entity.EntYbPhoneAccess model = new garsavan.Entity.EntYbPhoneAccess();
            DataTable dt = null;
            try
            {
                 // Unlike the YbLonginInfo lookup, which rethrows, this catch absorbs any query
                 // exception and leaves dt null, so the method then returns null.
                 dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString(),garsavan.Utility.DbHelper.CreateParameter(parList));
                 // The same create-and-dispose step appears in both the try and the catch, so it
                 // runs whether or not the query throws.
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            catch (Exception ex)
            {
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            if(dt != null && dt.Rows.Count > 0)
            {
                 // Only the first row is used; each column is copied only when it is not DBNull,
                 // and Id is converted with Convert.ToInt64 while the rest become strings.
                 if(!Convert.IsDBNull(dt.Rows[0]["Id"]))
                 {
                      model.Id= Convert.ToInt64(dt.Rows[0]["Id"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Number"]))
                 {
                      model.Number= Convert.ToString(dt.Rows[0]["Number"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Province"]))
                 {
                      model.Province= Convert.ToString(dt.Rows[0]["Province"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["City"]))
                 {
                      model.City= Convert.ToString(dt.Rows[0]["City"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Code"]))
                 {
                      model.Code= Convert.ToString(dt.Rows[0]["Code"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["PostNum"]))
                 {
                      model.PostNum= Convert.ToString(dt.Rows[0]["PostNum"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Simtype"]))
                 {
                      model.Simtype= Convert.ToString(dt.Rows[0]["Simtype"]);
                 }
                  // The table is disposed only on the path that found a row.
                  dt.Dispose();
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
        public List<garsavan.Entity.EntYbPhoneAccess> GetList(int intTop , string strWhere, string strOrderBy)
        {
            StringBuilder strSql=new StringBuilder();
            // A positive intTop adds TOP; for example 5 gives "select top 5 * ", while 0 or a
            // negative value returns all rows.
            if (intTop > 0)
            {
                strSql.Append(string.Format("select top {0} * ",intTop));
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" from YbPhoneAccess ");
            if(!string.IsNullOrEmpty( strWhere))
            {
              // strWhere and strOrderBy are added as raw SQL after the keywords placed here, so
              // callers leave out "where" and "order by".
              strSql.Append(" where "+strWhere);
            }
            if(!string.IsNullOrEmpty( strOrderBy))
            {
               strSql.Append(" order by "+strOrderBy);
            }
            List<garsavan.Entity.EntYbPhoneAccess> result = new List<garsavan.Entity.EntYbPhoneAccess>();
            using (var reader = garsavan.Utility.DbHelper.ExecuteReader(strSql.ToString()))
            {
                while(reader.Read())
                {
                    garsavan.Entity.EntYbPhoneAccess model = new garsavan.Entity.EntYbPhoneAccess();
                      // Columns are read by position 0 to 6 in the order Id, Number, Province,
                      // City, Code, PostNum, Simtype, which relies on select * returning them in
                      // that order; GetInt64 at position 0 expects a 64-bit integer column.
                      if(!Convert.IsDBNull(reader.GetValue(0)))
                      {
                          model.Id= reader.GetInt64(0);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(1)))
                      {
                          model.Number= reader.GetString(1);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(2)))
                      {
                          model.Province= reader.GetString(2);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(3)))
                      {
                          model.City= reader.GetString(3);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(4)))
                      {
                          model.Code= reader.GetString(4);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(5)))
                      {
                          model.PostNum= reader.GetString(5);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(6)))
                      {
                          model.Simtype= reader.GetString(6);
                      }
                    result.Add(model);
                }
                // The reader is closed first, then the DbHelper step runs; both happen inside the
                // using block, before the reader is disposed.
                reader.Close();
                using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<garsavan.Entity.EntYbPhoneAccess> GetListBySP(string sortField,int pagesize,int page,out  long total,int orderby,string strWhere)
        {
             // Builds the seven inputs for the "pagination" stored procedure: table name, field
             // list "*", sort field, page size, page index, order type and where text.
             List<garsavan.Utility.SqlMetaData> proListData = new List<garsavan.Utility.SqlMetaData>();
             garsavan.Utility.SqlMetaData proData = new garsavan.Utility.SqlMetaData("@tblname",@"YbPhoneAccess",DbType.String,false);
             proListData.Add(proData);

             proData = new garsavan.Utility.SqlMetaData("@strGetFields", @"*", DbType.String, false);
             proListData.Add(proData);
             
             proData = new garsavan.Utility.SqlMetaData("@fldName",@sortField,DbType.String,false);
             proListData.Add(proData);
                         
             proData = new garsavan.Utility.SqlMetaData("@PageSize",@pagesize,DbType.Int32,false);
             proListData.Add(proData);
             
             proData = new garsavan.Utility.SqlMetaData("@PageIndex",@page,DbType.Int32,false);
             proListData.Add(proData);
                          
             proData = new garsavan.Utility.SqlMetaData("@OrderType",@orderby,DbType.Int32,false);
             proListData.Add(proData);
                           
             proData = new garsavan.Utility.SqlMetaData("@strWhere",@strWhere,DbType.String,false);
             proListData.Add(proData);
             
            List<garsavan.Entity.EntYbPhoneAccess> result = new List<garsavan.Entity.EntYbPhoneAccess>();
            using (var reader = garsavan.Utility.DbHelper.ExecuteReader("pagination",CommandType.StoredProcedure, garsavan.Utility.DbHelper.CreateParameter(proListData)))
            {
                // total is set to 0 before reading so the out parameter is assigned even when no
                // rows come back.
                total = 0;
                while(reader.Read())
                {
                    garsavan.Entity.EntYbPhoneAccess model = new garsavan.Entity.EntYbPhoneAccess();
                     
                      // Each page row is mapped by the same positions as GetList, with NULL
                      // columns left at their defaults.
                      if(!Convert.IsDBNull(reader.GetValue(0)))
                      {
                          model.Id= reader.GetInt64(0);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(1)))
                      {
                          model.Number= reader.GetString(1);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(2)))
                      {
                          model.Province= reader.GetString(2);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(3)))
                      {
                          model.City= reader.GetString(3);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(4)))
                      {
                          model.Code= reader.GetString(4);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(5)))
                      {
                          model.PostNum= reader.GetString(5);
                      }
                      if(!Convert.IsDBNull(reader.GetValue(6)))
                      {
                          model.Simtype= reader.GetString(6);
                      }
                    result.Add(model);
                }
                // The total comes from the first column of the first row of a second result set,
                // read as Int32 and stored in the long; without that result set or row it stays 0.
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        total = reader.GetInt32(0);
                    }
                }
                reader.Close();
                using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            return result;
        }
        /// <summary>
        /// 查询一个对象实体
        /// </summary>
        public garsavan.Entity.EntYbPhoneAccess GetEntityByFilter(string strFilter)
        {
            StringBuilder strSql=new StringBuilder();
            // " where " is always appended, so strFilter must be a non-empty condition.
            strSql.Append("select top 1 * from YbPhoneAccess ");
            strSql.Append(" where ");
            strSql.Append(string.Format("{0}",strFilter));
            garsavan.Entity.EntYbPhoneAccess model = new garsavan.Entity.EntYbPhoneAccess();
            DataTable dt = null;
            try
            {
                 // A caught exception leaves dt null, so a failed query and a filter with no match
                 // both return null.
                 dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            catch (Exception ex)
            {
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            // Only the first row is mapped, and unlike GetEntity this path does not dispose the
            // table.
            if(dt != null && dt.Rows.Count > 0)
            {
                 if(!Convert.IsDBNull(dt.Rows[0]["Id"]))
                 {
                      model.Id= Convert.ToInt64(dt.Rows[0]["Id"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Number"]))
                 {
                      model.Number= Convert.ToString(dt.Rows[0]["Number"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Province"]))
                 {
                      model.Province= Convert.ToString(dt.Rows[0]["Province"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["City"]))
                 {
                      model.City= Convert.ToString(dt.Rows[0]["City"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Code"]))
                 {
                      model.Code= Convert.ToString(dt.Rows[0]["Code"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["PostNum"]))
                 {
                      model.PostNum= Convert.ToString(dt.Rows[0]["PostNum"]);
                 }
                 if(!Convert.IsDBNull(dt.Rows[0]["Simtype"]))
                 {
                      model.Simtype= Convert.ToString(dt.Rows[0]["Simtype"]);
                 }
                 return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查询某一个值
        /// </summary>
        /// <param name="strSingle">Id,Number,Province,City,Code,PostNum,Simtype</param>
        public string GetSingleValue(string strSingle,string strFilter)
        {
            string result = String.Empty;
            StringBuilder strSql=new StringBuilder();
            // strSingle becomes the select list; for example "City" gives "select top 1 City from
            // YbPhoneAccess".
            strSql.Append(string.Format("select top 1 {0} from YbPhoneAccess",strSingle));
            // Only an exact empty string skips the where clause.
            if(strFilter!="")
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}",strFilter));
            }
            DataTable dt = null;
            // A caught exception leaves dt null, and the method then returns an empty string.
            try
            {
                 dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            catch (Exception ex)
            {
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            if(dt != null && dt.Rows.Count > 0)
            {
                // The name is upper-cased and checked against each of the seven columns in turn,
                // so "postnum" matches PostNum; a name that matches none of them returns an empty
                // string even when a row was read.
                if(strSingle.ToUpper()=="ID" && !Convert.IsDBNull(dt.Rows[0]["Id"]))
                {
                     // Id is returned as the text of its numeric value.
                     result = dt.Rows[0]["Id"].ToString();
                }
                if(strSingle.ToUpper()=="NUMBER" && !Convert.IsDBNull(dt.Rows[0]["Number"]))
                {
                     result = dt.Rows[0]["Number"].ToString();
                }
                if(strSingle.ToUpper()=="PROVINCE" && !Convert.IsDBNull(dt.Rows[0]["Province"]))
                {
                     result = dt.Rows[0]["Province"].ToString();
                }
                if(strSingle.ToUpper()=="CITY" && !Convert.IsDBNull(dt.Rows[0]["City"]))
                {
                     result = dt.Rows[0]["City"].ToString();
                }
                if(strSingle.ToUpper()=="CODE" && !Convert.IsDBNull(dt.Rows[0]["Code"]))
                {
                     result = dt.Rows[0]["Code"].ToString();
                }
                if(strSingle.ToUpper()=="POSTNUM" && !Convert.IsDBNull(dt.Rows[0]["PostNum"]))
                {
                     result = dt.Rows[0]["PostNum"].ToString();
                }
                if(strSingle.ToUpper()=="SIMTYPE" && !Convert.IsDBNull(dt.Rows[0]["Simtype"]))
                {
                     result = dt.Rows[0]["Simtype"].ToString();
                }
            }
            // The result is an empty string for a failed query, no row, DBNull or an unrecognised
            // name.
            return result.ToString();
        }
          /// <summary>
        /// 记录数量
        /// </summary>
        public int GetRecordCount(string strFilter)
        {
            int result = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select Count(*) from YbPhoneAccess ");
            // Both null and empty filters skip the where clause here.
            if(!string.IsNullOrEmpty(strFilter))
            {
                strSql.Append(" where ");
                strSql.Append(string.Format("{0}",strFilter));
            }
            DataTable dt = null;
            try
            {
                 // A caught exception leaves dt null, so the method returns 0 instead of raising
                 // an error.
                 dt = garsavan.Utility.DbHelper.GetDataTable(strSql.ToString());
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            catch (Exception ex)
            {
                 using (var helper = new garsavan.Utility.DbHelper()) { }
            }
            if(dt!=null && dt.Rows[0]!= null)
            {
                // The first cell holds Count(*), which is converted to int.
                result = Convert.ToInt32(dt.Rows[0][0]);
            }
            return result;
        }
        #endregion  BasicMethod


        #region  事务处理
          /// <summary>
        ///  增加事务处理
        /// </summary>
        public DictionaryEntry TAdd(garsavan.Entity.EntYbPhoneAccess entity)
        {
            // With a null ChangeProperty, the returned entry keeps null Key and Value, and no SQL
            // is built.
            DictionaryEntry result = new DictionaryEntry();
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if(paravlues != null)
            {
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues,"ADD","YbPhoneAccess",out parameters);
                // The key is the SQL, then "--" and a new GUID; because the GUID follows a T-SQL
                // line comment marker, the key still runs as the same statement and differs on
                // every call, even for identical SQL.
                result.Key = sql+"--"+Guid.NewGuid().ToString();
                result.Value = parameters;
            }     
            return result;
        }

        /// <summary>
        /// 修改事务处理
        /// </summary>
        public DictionaryEntry TUpdate(garsavan.Entity.EntYbPhoneAccess entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Builds the EDIT statement the way TAdd does, pairing the GUID-tagged SQL with
                // the parameter array BuilderSQL returned.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "EDIT", "YbPhoneAccess", out parameters);
                result.Key = sql + "--" + Guid.NewGuid().ToString();
                result.Value = parameters;
            }
            return result;
        }

        /// <summary>
        /// 删除事务处理
        /// </summary>
        public DictionaryEntry TDelete(garsavan.Entity.EntYbPhoneAccess entity)
        {
            DictionaryEntry result = new DictionaryEntry();
            string sql = string.Empty;
            List<garsavan.Utility.SqlMetaData> paravlues = entity.ChangeProperty;
            DbParameter[] parameters = null;
            if (paravlues != null)
            {
                // Builds the DEL statement as a GUID-tagged key with its parameters; nothing runs
                // against the database here.
                sql = garsavan.Utility.SqlBuilder.BuilderSQL(paravlues, "DEL", "YbPhoneAccess", out parameters);
                result.Key = sql + "--" + Guid.NewGuid().ToString();
                result.Value = parameters;
            }
            return result;
        }
        #endregion 
    }
}
