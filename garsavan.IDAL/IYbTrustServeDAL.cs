/*
 * Declares the data-access contract for YbTrustServe records, which are keyed by an int num. It
 * covers existence checks, entity add, update, delete and fetch, text-filtered list, paged and
 * count queries, and T-prefixed variants returning a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbTrustServe: the public instance methods of garsavan.SqlServerDAL.YbTrustServeDAL.
    /// </summary>
    public interface IYbTrustServeDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(int num);
        bool Add(EntYbTrustServe entity);
        bool Update(EntYbTrustServe entity);
        bool Delete(EntYbTrustServe entity);
        EntYbTrustServe GetEntity(int num);
        List<EntYbTrustServe> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbTrustServe> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbTrustServe GetEntityByFilter(string strFilter);
        /// <summary>
        /// The value comes back as a string whatever the column type of strSingle, so callers must
        /// convert it themselves.
        /// </summary>
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbTrustServe entity);
        DictionaryEntry TUpdate(EntYbTrustServe entity);
        DictionaryEntry TDelete(EntYbTrustServe entity);
    }
}
