/*
 * Declares the data contract for EntYbPhoneAccess records, keyed by an Int64 id. Unlike the other
 * record interfaces shown, it declares no GetDataSet member, so callers work through the typed
 * members only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbPhoneAccess: the public instance methods of garsavan.SqlServerDAL.YbPhoneAccessDAL.
    /// </summary>
    public interface IYbPhoneAccessDAL
    {
        /// <summary>
        /// Exists and GetEntity take the same Int64 id.
        /// </summary>
        bool Exists(Int64 id);
        bool Add(garsavan.Entity.EntYbPhoneAccess entity);
        bool Update(garsavan.Entity.EntYbPhoneAccess entity);
        bool Delete(garsavan.Entity.EntYbPhoneAccess entity);
        garsavan.Entity.EntYbPhoneAccess GetEntity(Int64 id);
        List<garsavan.Entity.EntYbPhoneAccess> GetList(int intTop, string strWhere, string strOrderBy);
        List<garsavan.Entity.EntYbPhoneAccess> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        garsavan.Entity.EntYbPhoneAccess GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        /// <summary>
        /// These return a DictionaryEntry pair rather than a bool.
        /// </summary>
        DictionaryEntry TAdd(garsavan.Entity.EntYbPhoneAccess entity);
        DictionaryEntry TUpdate(garsavan.Entity.EntYbPhoneAccess entity);
        DictionaryEntry TDelete(garsavan.Entity.EntYbPhoneAccess entity);
    }
}
