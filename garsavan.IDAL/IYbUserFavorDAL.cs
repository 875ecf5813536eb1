/*
 * Declares the data-access contract for YbUserFavor records. Exists and GetEntity are keyed by
 * string userName. There are text-filtered list, paged and count queries, and
 * DictionaryEntry-returning T variants of Add, Update and Delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbUserFavor: the public instance methods of garsavan.SqlServerDAL.YbUserFavorDAL.
    /// </summary>
    public interface IYbUserFavorDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        bool Add(EntYbUserFavor entity);
        bool Update(EntYbUserFavor entity);
        bool Delete(EntYbUserFavor entity);
        EntYbUserFavor GetEntity(string userName);
        /// <summary>
        /// intTop caps how many rows come back. The filter and the ordering arrive as raw text
        /// rather than as parameters.
        /// </summary>
        List<EntYbUserFavor> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbUserFavor> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbUserFavor GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbUserFavor entity);
        DictionaryEntry TUpdate(EntYbUserFavor entity);
        DictionaryEntry TDelete(EntYbUserFavor entity);
    }
}
