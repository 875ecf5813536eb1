/*
 * Declares the data-access contract for YbYouA records, keyed by string userName. It offers entity
 * CRUD, text-filtered list, paged, count and single-value queries, and T-prefixed variants that
 * return a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbYouA: the public instance methods of garsavan.SqlServerDAL.YbYouADAL.
    /// </summary>
    public interface IYbYouADAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists takes the same userName key that GetEntity uses.
        /// </summary>
        bool Exists(string userName);
        bool Add(EntYbYouA entity);
        bool Update(EntYbYouA entity);
        bool Delete(EntYbYouA entity);
        EntYbYouA GetEntity(string userName);
        List<EntYbYouA> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbYouA> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbYouA GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbYouA entity);
        DictionaryEntry TUpdate(EntYbYouA entity);
        DictionaryEntry TDelete(EntYbYouA entity);
    }
}
