/*
 * Declares the data contract for EntYbProductDiscount records, found by a string productTypeId
 * rather than a numeric id. It covers lookups, lists, paging, counts and DictionaryEntry-returning
 * writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbProductDiscount: the public instance methods of garsavan.SqlServerDAL.YbProductDiscountDAL.
    /// </summary>
    public interface IYbProductDiscountDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity share the productTypeId key.
        /// </summary>
        bool Exists(string productTypeId);
        bool Add(EntYbProductDiscount entity);
        bool Update(EntYbProductDiscount entity);
        bool Delete(EntYbProductDiscount entity);
        EntYbProductDiscount GetEntity(string productTypeId);
        List<EntYbProductDiscount> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The page is chosen by number and size, and the total comes back through total.
        /// </summary>
        List<EntYbProductDiscount> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbProductDiscount GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbProductDiscount entity);
        System.Collections.DictionaryEntry TUpdate(EntYbProductDiscount entity);
        System.Collections.DictionaryEntry TDelete(EntYbProductDiscount entity);
    }
}
