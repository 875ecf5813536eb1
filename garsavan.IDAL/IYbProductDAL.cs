/*
 * Declares the data contract for EntYbProduct records, keyed by a long id. Besides the
 * entity-based writes, it offers string-driven MyUpdate and MyDelete members and an index-based
 * DataSet paging query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbProduct: the public instance methods of garsavan.SqlServerDAL.YbProductDAL.
    /// </summary>
    public interface IYbProductDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// The two MyUpdate overloads differ by the leading onLine string, and both take strings
        /// rather than an entity.
        /// </summary>
        bool MyUpdate(string onLine, string strWhere);
        /// <summary>
        /// The page starts at startIndex and is returned as an untyped DataSet, with no total.
        /// </summary>
        DataSet GetProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        /// <summary>
        /// MyDelete works from a filter string alone.
        /// </summary>
        bool MyDelete(string strWhere);
        bool MyUpdate(string strWhere);
        bool Exists(long id);
        bool Add(EntYbProduct entity);
        bool Update(EntYbProduct entity);
        bool Delete(EntYbProduct entity);
        EntYbProduct GetEntity(long id);
        List<EntYbProduct> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbProduct GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbProduct entity);
        System.Collections.DictionaryEntry TUpdate(EntYbProduct entity);
        System.Collections.DictionaryEntry TDelete(EntYbProduct entity);
    }
}
