/*
 * Declares data access for JGameRegion records keyed by a string categoryCode. Beyond the shared
 * read, count and write members, it adds a paged DataSet query and a delete driven by a where
 * string. Its DataSet returns are written fully qualified, but with System.Data imported they are
 * the same type as a plain DataSet elsewhere.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of JGameRegion: the public instance methods of garsavan.SqlServerDAL.JGameRegionDAL.
    /// </summary>
    public interface IJGameRegionDAL
    {
        System.Data.DataSet GetDataSet(string sql);
        bool Exists(string categoryCode);
        /// <summary>
        /// Pages by a start index and page size and returns a DataSet with no total count.
        /// </summary>
        System.Data.DataSet GetJGameRegionPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Add(EntJGameRegion entity);
        bool Update(EntJGameRegion entity);
        bool Delete(EntJGameRegion entity);
        /// <summary>
        /// Deletes by a string condition rather than by an entity, unlike Delete, which takes the
        /// entity.
        /// </summary>
        bool MyDelete(string strWher);
        EntJGameRegion GetEntity(string categoryCode);
        List<EntJGameRegion> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntJGameRegion> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntJGameRegion GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntJGameRegion entity);
        DictionaryEntry TUpdate(EntJGameRegion entity);
        DictionaryEntry TDelete(EntJGameRegion entity);
    }
}
