/*
 * Declares the data contract for EntYbOrder records, keyed by a long id. Alongside the typed
 * members, it offers an index-based paging query that returns a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbOrder: the public instance methods of garsavan.SqlServerDAL.YbOrderDAL.
    /// </summary>
    public interface IYbOrderDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// The page starts from a row index and the sort is passed as one expression string, with
        /// no total returned.
        /// </summary>
        DataSet GetOrderPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long id);
        bool Add(EntYbOrder entity);
        bool Update(EntYbOrder entity);
        bool Delete(EntYbOrder entity);
        EntYbOrder GetEntity(long id);
        List<EntYbOrder> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// This typed paging form returns the total count through its out parameter.
        /// </summary>
        List<EntYbOrder> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbOrder GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbOrder entity);
        System.Collections.DictionaryEntry TUpdate(EntYbOrder entity);
        System.Collections.DictionaryEntry TDelete(EntYbOrder entity);
    }
}
