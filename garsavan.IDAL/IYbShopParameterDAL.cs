/*
 * Declares the data contract for EntYbShopParameter records, found by a string userName, with
 * lookups, lists, paging, counts and DictionaryEntry-returning write variants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbShopParameter: the public instance methods of garsavan.SqlServerDAL.YbShopParameterDAL.
    /// </summary>
    public interface IYbShopParameterDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity take the same userName, so at most one record is reachable per name
        /// through these members.
        /// </summary>
        bool Exists(string userName);
        bool Add(EntYbShopParameter entity);
        bool Update(EntYbShopParameter entity);
        bool Delete(EntYbShopParameter entity);
        EntYbShopParameter GetEntity(string userName);
        List<EntYbShopParameter> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbShopParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbShopParameter GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbShopParameter entity);
        DictionaryEntry TUpdate(EntYbShopParameter entity);
        DictionaryEntry TDelete(EntYbShopParameter entity);
    }
}
