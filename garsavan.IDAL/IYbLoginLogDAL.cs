/*
 * Declares the data contract for EntYbLoginLog records, keyed by a long id, covering single
 * lookups, filtered and paged lists, counts and two forms of each write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbLoginLog: the public instance methods of garsavan.SqlServerDAL.YbLoginLogDAL.
    /// </summary>
    public interface IYbLoginLogDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(long id);
        bool Add(EntYbLoginLog entity);
        bool Update(EntYbLoginLog entity);
        bool Delete(EntYbLoginLog entity);
        EntYbLoginLog GetEntity(long id);
        List<EntYbLoginLog> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbLoginLog> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbLoginLog GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        /// <summary>
        /// These members return a key/value pair instead of the bool that Add, Update and Delete
        /// return, and their meaning is left to the implementer.
        /// </summary>
        System.Collections.DictionaryEntry TAdd(EntYbLoginLog entity);
        System.Collections.DictionaryEntry TUpdate(EntYbLoginLog entity);
        System.Collections.DictionaryEntry TDelete(EntYbLoginLog entity);
    }
}
