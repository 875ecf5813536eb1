/*
 * Declares data access for OfBigCard records keyed by a string classid. Besides the shared members
 * it has a delete by where string and a paged DataSet query, and lookups go by classid or by a
 * filter string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of OfBigCard: the public instance methods of garsavan.SqlServerDAL.OfBigCardDAL.
    /// </summary>
    public interface IOfBigCardDAL
    {
        DataSet GetDataSet(string sql);
        bool MyDelete(string strWhere);
        DataSet GetOfBigCardPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(string classid);
        bool Add(EntOfBigCard entity);
        bool Update(EntOfBigCard entity);
        bool Delete(EntOfBigCard entity);
        EntOfBigCard GetEntity(string classid);
        List<EntOfBigCard> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntOfBigCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntOfBigCard GetEntityByFilter(string strFilter);
        /// <summary>
        /// Returns a single value as a string, chosen by strSingle and narrowed by strFilter, so
        /// callers have to convert it to any other type themselves.
        /// </summary>
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntOfBigCard entity);
        DictionaryEntry TUpdate(EntOfBigCard entity);
        DictionaryEntry TDelete(EntOfBigCard entity);
    }
}
