/*
 * Declares the data-access contract for YbVictualer records, keyed by an int victualerId. It
 * includes entity add, update, delete and fetch, list, paged and count queries driven by filter
 * text, and T variants returning a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbVictualer: the public instance methods of garsavan.SqlServerDAL.YbVictualerDAL.
    /// </summary>
    public interface IYbVictualerDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(int victualerId);
        bool Add(EntYbVictualer entity);
        bool Update(EntYbVictualer entity);
        bool Delete(EntYbVictualer entity);
        EntYbVictualer GetEntity(int victualerId);
        List<EntYbVictualer> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbVictualer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbVictualer GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        /// <summary>
        /// The count is an int, unlike the long total that GetListBySP hands back through its out
        /// parameter.
        /// </summary>
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbVictualer entity);
        DictionaryEntry TUpdate(EntYbVictualer entity);
        DictionaryEntry TDelete(EntYbVictualer entity);
    }
}
