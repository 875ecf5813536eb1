/*
 * Declares the data contract for EntYbNetGame records, keyed by an Int64 netGameId, with lookups,
 * lists, paging, counts and DictionaryEntry-returning write variants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbNetGame: the public instance methods of garsavan.SqlServerDAL.YbNetGameDAL.
    /// </summary>
    public interface IYbNetGameDAL
    {
        System.Data.DataSet GetDataSet(string sql);
        /// <summary>
        /// Int64 and long are the same type, so this key matches the long ids used elsewhere.
        /// </summary>
        bool Exists(Int64 netGameId);
        bool Add(EntYbNetGame entity);
        bool Update(EntYbNetGame entity);
        bool Delete(EntYbNetGame entity);
        EntYbNetGame GetEntity(Int64 netGameId);
        List<EntYbNetGame> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbNetGame> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbNetGame GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbNetGame entity);
        System.Collections.DictionaryEntry TUpdate(EntYbNetGame entity);
        System.Collections.DictionaryEntry TDelete(EntYbNetGame entity);
    }
}
