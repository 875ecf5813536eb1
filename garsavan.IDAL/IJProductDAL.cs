/*
 * Declares data access for JProduct records keyed by a string categoryCode, the same key name that
 * JGameRegion uses. It offers the shared lookup, list, count and write members, a delete by where
 * string and a paged DataSet query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of JProduct: the public instance methods of garsavan.SqlServerDAL.JProductDAL.
    /// </summary>
    public interface IJProductDAL
    {
        DataSet GetDataSet(string sql);
        bool MyDelete(string strWhere);
        DataSet GetJProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(string categoryCode);
        bool Add(EntJProduct entity);
        bool Update(EntJProduct entity);
        bool Delete(EntJProduct entity);
        EntJProduct GetEntity(string categoryCode);
        List<EntJProduct> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// page and pagesize select the slice of results, orderby is an int, and the total is
        /// written to the out long.
        /// </summary>
        List<EntJProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntJProduct GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntJProduct entity);
        System.Collections.DictionaryEntry TUpdate(EntJProduct entity);
        System.Collections.DictionaryEntry TDelete(EntJProduct entity);
    }
}
