/*
 * Declares data access for GarsaVanCard records keyed by an Int64 id. It has the same read, count
 * and write members as the other DAL interfaces, plus a delete that takes a where string, a paged
 * DataSet query and a second TUpdate overload. Writes return either a bool or, for the T-prefixed
 * ones, a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of GarsaVanCard: the public instance methods of garsavan.SqlServerDAL.GarsaVanCardDAL.
    /// </summary>
    public interface IGarsaVanCardDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Pages by startIndex and pageSize and returns a DataSet with no total, whereas
        /// GetListBySP takes a page number, returns entities and reports the total through an out
        /// parameter.
        /// </summary>
        DataSet GetCzCardPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(Int64 id);
        bool MyDelete(string strWhere);
        bool Add(EntGarsaVanCard entity);
        bool Update(EntGarsaVanCard entity);
        bool Delete(EntGarsaVanCard entity);
        EntGarsaVanCard GetEntity(Int64 id);
        List<EntGarsaVanCard> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntGarsaVanCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntGarsaVanCard GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntGarsaVanCard entity);
        DictionaryEntry TUpdate(EntGarsaVanCard entity);
        /// <summary>
        /// Overload that takes a strWhere string alongside the entity; the other TUpdate takes the
        /// entity alone.
        /// </summary>
        DictionaryEntry TUpdate(EntGarsaVanCard entity, string strWhere);
        DictionaryEntry TDelete(EntGarsaVanCard entity);
    }
}
