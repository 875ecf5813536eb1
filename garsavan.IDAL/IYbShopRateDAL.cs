/*
 * Declares the data contract for EntYbShopRate records, keyed by an Int64 id. Paging is available
 * both as an index-based DataSet and as typed pages with a total.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbShopRate: the public instance methods of garsavan.SqlServerDAL.YbShopRateDAL.
    /// </summary>
    public interface IYbShopRateDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// The page starts at startIndex and comes back as a DataSet, with the sort passed as a
        /// single expression string.
        /// </summary>
        DataSet GetShopRatePaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(Int64 id);
        bool Add(EntYbShopRate entity);
        bool Update(EntYbShopRate entity);
        bool Delete(EntYbShopRate entity);
        EntYbShopRate GetEntity(Int64 id);
        List<EntYbShopRate> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbShopRate> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbShopRate GetEntityByFilter(string strFilter);
        /// <summary>
        /// String is the same type as string.
        /// </summary>
        String GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbShopRate entity);
        System.Collections.DictionaryEntry TUpdate(EntYbShopRate entity);
        System.Collections.DictionaryEntry TDelete(EntYbShopRate entity);
    }
}
