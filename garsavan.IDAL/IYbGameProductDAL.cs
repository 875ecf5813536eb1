/*
 * Declares the data contract for EntYbGameProduct records, keyed by a long productId. Besides the
 * entity-based writes, it has string-driven MyUpdate and MyDelete members and a DataSet paging
 * query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbGameProduct: the public instance methods of garsavan.SqlServerDAL.YbGameProductDAL.
    /// </summary>
    public interface IYbGameProductDAL
    {
        System.Data.DataSet GetDataSet(string sql);
        /// <summary>
        /// The two MyUpdate overloads differ by the extra onLine string. Unlike Update, they take
        /// strings rather than an entity.
        /// </summary>
        bool MyUpdate(string onLine, string strWhere);
        /// <summary>
        /// MyDelete takes only a filter string, with no entity.
        /// </summary>
        bool MyDelete(string strWhere);
        bool MyUpdate(string strWhere);
        /// <summary>
        /// Paging starts from a row index and returns an untyped DataSet rather than typed
        /// entities.
        /// </summary>
        DataSet GetGameProductPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long productId);
        bool Add(EntYbGameProduct entity);
        bool Update(EntYbGameProduct entity);
        bool Delete(EntYbGameProduct entity);
        EntYbGameProduct GetEntity(long productId);
        List<EntYbGameProduct> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbGameProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbGameProduct GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbGameProduct entity);
        System.Collections.DictionaryEntry TUpdate(EntYbGameProduct entity);
        System.Collections.DictionaryEntry TDelete(EntYbGameProduct entity);
    }
}
