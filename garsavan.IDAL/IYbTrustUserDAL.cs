/*
 * Declares the data-access contract for YbTrustUser records. Their key has two parts, a string
 * userName and an int flag. Alongside it are the usual text-filtered list, page and count queries
 * and the DictionaryEntry-returning T variants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbTrustUser: the public instance methods of garsavan.SqlServerDAL.YbTrustUserDAL.
    /// </summary>
    public interface IYbTrustUserDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Both userName and flag are needed to identify a row. The same pair is what GetEntity
        /// takes.
        /// </summary>
        bool Exists(string userName, int flag);
        bool Add(EntYbTrustUser entity);
        bool Update(EntYbTrustUser entity);
        bool Delete(EntYbTrustUser entity);
        EntYbTrustUser GetEntity(string userName, int flag);
        List<EntYbTrustUser> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbTrustUser> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbTrustUser GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbTrustUser entity);
        DictionaryEntry TUpdate(EntYbTrustUser entity);
        DictionaryEntry TDelete(EntYbTrustUser entity);
    }
}
