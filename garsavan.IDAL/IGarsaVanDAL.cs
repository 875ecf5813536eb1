/*
 * Declares data access for GarsaVan records keyed by a long id. Lookups go by that id or by a
 * filter string, lists come back top-N or paged with an out total, and writes return either a bool
 * or, for the T-prefixed variants, a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of GarsaVan: the public instance methods of garsavan.SqlServerDAL.GarsaVanDAL.
    /// </summary>
    public interface IGarsaVanDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(long id);
        bool Add(EntGarsaVan entity);
        bool Update(EntGarsaVan entity);
        bool Delete(EntGarsaVan entity);
        EntGarsaVan GetEntity(long id);
        List<EntGarsaVan> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntGarsaVan> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        /// <summary>
        /// Finds a single entity by a filter string, whereas GetEntity uses the long id.
        /// </summary>
        EntGarsaVan GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntGarsaVan entity);
        DictionaryEntry TUpdate(EntGarsaVan entity);
        DictionaryEntry TDelete(EntGarsaVan entity);
    }
}
